<%@ Page Language="c#" AutoEventWireup="true" %>
<script runat="server">
void Page_Load(object s, EventArgs e){
 tb.Visible=false;
 if(!IsPostBack){ tb.Visible=true; var t=new System.Data.DataTable(); t.Columns.Add("ProductID"); t.Rows.Add("0"); dl.DataSource=t; dl.DataBind();}
}
void dl_ItemDataBound(object s, DataListItemEventArgs e){ var c=(CheckBoxList)e.Item.FindControl("chkRight"); c.Items.Add(new ListItem("a","1")); c.Items.Add(new ListItem("b","2"));}
void b_Click(object s, EventArgs e){ string r="items="+dl.Items.Count+";"; foreach(DataListItem it in dl.Items){ var c=(CheckBoxList)it.FindControl("chkRight"); r+="n="+c.Items.Count+";"; foreach(ListItem li in c.Items) r+=li.Value+"="+li.Selected+";";} Response.Write("RESULT:"+r); }
</script>
<form runat="server"><table id="tb" runat="server"><tr><td>
<asp:DataList id="dl" runat="server" OnItemDataBound="dl_ItemDataBound"><ItemTemplate><asp:CheckBoxList id="chkRight" runat="server" ClientIDMode="AutoID" /></ItemTemplate></asp:DataList>
<asp:Button id="b" runat="server" OnClick="b_Click" Text="go" /></td></tr></table></form>
