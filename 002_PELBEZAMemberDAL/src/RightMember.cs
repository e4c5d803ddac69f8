/*
 * Grants and checks access by storing MemberID–RightID pairs, optionally tied to a ProductID, in
 * the RightMember table. Add and the deletes write those links, and the List overloads read them
 * back either per product and member or per right. The Allow overloads answer a page check by
 * turning a PageName into a RightID through [Right] and then counting matching links. The
 * product-aware Allow only counts links whose ProductID equals the one passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class RightMember
    {
        public RightMember() { }

        public void Add(object RightID, object MemberID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@RightID",RightID),	
					new SqlParameter("@MemberID",MemberID)
                                        };
            // This overload does not set ProductID; the three-argument Add writes the column that
            // the product-aware Allow and List(ProductID, MemberID) filter on.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "insert into RightMember(RightID,MemberID) values(@RightID,@MemberID)", parameters);
        }

        public void Add(object ProductID,object RightID, object MemberID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
                    new SqlParameter("@ProductID",ProductID),
					new SqlParameter("@RightID",RightID),	
					new SqlParameter("@MemberID",MemberID)
                                        };
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "insert into RightMember(ProductID,RightID,MemberID) values(@ProductID,@RightID,@MemberID)", parameters);
        }

        public void Delete(object RightID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@RightID",RightID)
                                        };
            // Removes this right from every member at once, not from a single member.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "delete RightMember where RightID=@RightID", parameters);

        }

        public void Delete_Member(object MemberID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@MemberID",MemberID)
                                        };
            // Removes every right the member holds, across all products.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "delete RightMember where MemberID=@MemberID", parameters);
        }

        public DataSet List(object ProductID, object MemberID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
                    new SqlParameter("@ProductID",ProductID),
					new SqlParameter("@MemberID",MemberID)
                                        };
            // Both filters must match, so the same member's links for other products are left out.
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from RightMember where ProductID=@ProductID and MemberID=@MemberID", parameters);
        }

        /// <summary>
        /// Members holding the right (HasRight true), or administrators not holding it.
        /// </summary>
        public DataSet List(object RightID, bool HasRight)
        {
            SqlParameter[] parameters = new SqlParameter[] {
                    new SqlParameter("@RightID",RightID)
                                        };
            // The false branch keeps members whose Roles text contains Administrator anywhere.
            // Because this is a substring match, any role name that merely includes that word also
            // qualifies.
            if (HasRight)
                return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select MemberID,MemberName from Member where MemberID in (select MemberID from RightMember where RightID=@RightID) order by MemberName", parameters);
            else
                return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select MemberID,MemberName from Member where Roles like '%Administrator%' and MemberID not in (select MemberID from RightMember where RightID=@RightID) order by MemberName", parameters);
        }

        public bool Allow(object PageName, object MemberID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@PageName",PageName),
					new SqlParameter("@MemberID",MemberID)
                                        };
            // The inner select must yield at most one RightID. If two [Right] rows share the
            // PageName, SQL Server raises an error. If none does, the comparison with NULL matches
            // nothing and the method returns false.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text, "select Count(RightMemberID) from RightMember where MemberID=@MemberID and RightID=(select RightID from [Right] where PageName=@PageName)", parameters)) > 0;
        }

        public bool Allow(object ProductID, object PageName, object MemberID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
                    new SqlParameter("@ProductID",ProductID),
					new SqlParameter("@PageName",PageName),
					new SqlParameter("@MemberID",MemberID)
                                        };
            // ProductID is compared through ToString, so both the integer 0 and the string "0"
            // take this branch, and a null ProductID throws. With 0, the page is looked up among
            // rights whose ProductTypeID is 0. Otherwise the product's own type is used: ProductID
            // 7 of type 3 is checked against the right for that page with ProductTypeID 3.
            if (ProductID.ToString() == "0")
                return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text, "select Count(RightMemberID) from RightMember where ProductID=@ProductID and MemberID=@MemberID and RightID=(select RightID from [Right] where PageName=@PageName and ProductTypeID=0)", parameters)) > 0;
            else
                return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text, "select Count(RightMemberID) from RightMember where ProductID=@ProductID and MemberID=@MemberID and RightID=(select RightID from [Right] where PageName=@PageName and ProductTypeID=(select ProductTypeID from Product where ProductID=@ProductID))", parameters)) > 0;
        }
    }
}
