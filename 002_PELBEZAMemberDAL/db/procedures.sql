-- The stored procedures the DAL calls, as PostgreSQL functions. Parameters are declared in the
-- order the DAL sets them by index. Procedures that return rows return a cursor over them; the
-- paging ones return page PageIndex (from 1) of PageSize rows when the last flag is 0 and the
-- total count when it is 1.

create or replace function Member_Add(p_MemberNO varchar, p_MemberName varchar, p_TrueName varchar,
	p_Password varchar, p_Sex integer, p_Email varchar, p_Email2 varchar, p_QuestionID integer,
	p_Answer varchar, p_BirthDay timestamp, p_Zip varchar, p_CountryID integer, p_ProvinceID integer,
	p_City varchar, p_EmailHasValid boolean, p_EmailValidCode varchar, p_Point integer)
returns void language sql as $$
	insert into Member(MemberNO, MemberName, TrueName, Password, Sex, Email, Email2, QuestionID, Answer,
		BirthDay, Zip, CountryID, ProvinceID, City, EmailHasValid, EmailValidCode, Point, Score, IsDenied,
		Roles, RegTime)
	values(p_MemberNO, p_MemberName, p_TrueName, p_Password, p_Sex, p_Email, p_Email2, p_QuestionID, p_Answer,
		p_BirthDay, p_Zip, p_CountryID, p_ProvinceID, p_City, case when p_EmailHasValid then 1 else 0 end,
		p_EmailValidCode, coalesce(p_Point, 0), 0, 0, 'User', localtimestamp);
$$;

-- MemberID of the name with this stored password, or NULL.
create or replace function Member_Login(p_MemberName varchar, p_Password varchar)
returns integer language sql as $$
	select MemberID from Member where MemberName = p_MemberName::citext and Password = p_Password;
$$;

create or replace function Member_Search(p_MemberName varchar, p_PageSize integer, p_PageIndex integer, p_Count integer)
returns refcursor language plpgsql as $$
declare c refcursor;
begin
	if p_Count = 1 then
		open c for select count(*) from Member where MemberName like '%' || coalesce(p_MemberName, '') || '%';
	else
		open c for select * from Member where MemberName like '%' || coalesce(p_MemberName, '') || '%'
			order by MemberID desc limit p_PageSize offset (greatest(p_PageIndex, 1) - 1) * p_PageSize;
	end if;
	return c;
end $$;

create or replace function Member_Delete(p_MemberID integer)
returns void language sql as $$
	delete from RightMember where MemberID = p_MemberID;
	delete from Monthly where MemberID = p_MemberID;
	delete from Message where ReceiveMemberID = p_MemberID;
	delete from Expend where MemberID = p_MemberID;
	delete from Member where MemberID = p_MemberID;
$$;

-- Takes the points and records the spend (TypeID 0) with the points left.
create or replace function Member_Deduct_Point(p_MemberID integer, p_Point integer, p_Remark varchar)
returns void language sql as $$
	update Member set Point = Point - p_Point where MemberID = p_MemberID;
	insert into Expend(MemberID, ExpendTime, ExpendPoint, TypeID, RemainPoint, Remark)
		select MemberID, localtimestamp, p_Point, 0, Point, p_Remark from Member where MemberID = p_MemberID;
$$;

-- Turns Score into points, Score2Point score for each point; the remainder stays as score.
create or replace function Score2Point(p_MemberID integer, p_Score integer, p_Score2Point integer)
returns void language sql as $$
	update Member set Point = Point + p_Score / p_Score2Point, Score = Score - p_Score / p_Score2Point * p_Score2Point
		where MemberID = p_MemberID and Score >= p_Score;
	insert into Expend(MemberID, ExpendTime, ExpendPoint, TypeID, RemainPoint, Remark)
		select MemberID, localtimestamp, p_Score / p_Score2Point, 1, Point, 'Score' from Member
		where MemberID = p_MemberID and p_Score / p_Score2Point > 0;
$$;

create or replace function Message_List(p_ReceiveMemberID integer, p_PageSize integer, p_PageIndex integer, p_Count integer)
returns refcursor language plpgsql as $$
declare c refcursor;
begin
	if p_Count = 1 then
		open c for select count(*) from Message where ReceiveMemberID = p_ReceiveMemberID;
	else
		open c for select a.*, b.MemberName as SendMemberName from Message a left join Member b on a.SendMemberID = b.MemberID
			where a.ReceiveMemberID = p_ReceiveMemberID
			order by a.MessageID desc limit p_PageSize offset (greatest(p_PageIndex, 1) - 1) * p_PageSize;
	end if;
	return c;
end $$;

-- Sets a subscription's expiry, adding the row when the member has none for the product.
create or replace function Monthly_Update(p_MemberID integer, p_ProductID integer, p_ExpiredTime timestamp)
returns void language sql as $$
	insert into Monthly(MemberID, ProductID, ExpiredTime) values(p_MemberID, p_ProductID, p_ExpiredTime)
	on conflict (MemberID, ProductID) do update set ExpiredTime = excluded.ExpiredTime;
$$;

-- Records the payment, then credits the points (no product) or extends the product's
-- subscription by PayMonth months from its expiry, or from now when it has run out.
create or replace function Payment_Add(p_MemberID integer, p_v_amount numeric, p_v_oid varchar, p_v_pmode varchar,
	p_v_pstatus varchar, p_v_pstring varchar, p_v_moneytype varchar, p_ProductID integer, p_PayMonth integer,
	p_PayPoint integer, p_Operate integer)
returns void language plpgsql as $$
begin
	insert into Payment(MemberID, v_amount, v_oid, v_pmode, v_pstatus, v_pstring, v_moneytype, ProductID, PayMonth,
		PayPoint, Operate, PayTime)
	values(p_MemberID, p_v_amount, p_v_oid, p_v_pmode, p_v_pstatus, p_v_pstring, p_v_moneytype, p_ProductID, p_PayMonth,
		p_PayPoint, coalesce(p_Operate, 0), localtimestamp);
	if p_ProductID is null then
		update Member set Point = Point + coalesce(p_PayPoint, 0) where MemberID = p_MemberID;
		insert into Expend(MemberID, ExpendTime, ExpendPoint, TypeID, RemainPoint, Remark)
			select MemberID, localtimestamp, coalesce(p_PayPoint, 0), 1, Point, 'Payment' from Member where MemberID = p_MemberID;
	else
		insert into Monthly(MemberID, ProductID, ExpiredTime)
			values(p_MemberID, p_ProductID, localtimestamp + make_interval(months => coalesce(p_PayMonth, 0)))
		on conflict (MemberID, ProductID) do update
			set ExpiredTime = greatest(Monthly.ExpiredTime, localtimestamp) + make_interval(months => coalesce(p_PayMonth, 0));
	end if;
end $$;

create or replace function Payment_List(p_PageSize integer, p_PageIndex integer, p_Count integer)
returns refcursor language plpgsql as $$
declare c refcursor;
begin
	if p_Count = 1 then
		open c for select count(*) from Payment;
	else
		open c for select a.*, b.ProductName, m.MemberName from Payment a
			left join Product b on a.ProductID = b.ProductID left join Member m on a.MemberID = m.MemberID
			order by a.PaymentID desc limit p_PageSize offset (greatest(p_PageIndex, 1) - 1) * p_PageSize;
	end if;
	return c;
end $$;

create or replace function Product_Delete(p_ProductID integer)
returns void language sql as $$
	delete from RightMember where ProductID = p_ProductID;
	delete from Monthly where ProductID = p_ProductID;
	delete from Product where ProductID = p_ProductID;
$$;

create or replace function Province_Delete(p_ProvinceID integer)
returns void language sql as $$
	delete from Province where ProvinceID = p_ProvinceID;
$$;

-- Deletes the country and its provinces.
create or replace function Country_Delete(p_CountryID integer)
returns void language sql as $$
	delete from Province where CountryID = p_CountryID;
	delete from Country where CountryID = p_CountryID;
$$;

-- Sets one setting, adding it when it is not there yet.
create or replace function Main_Update(p_Name varchar, p_Value text)
returns void language sql as $$
	insert into Main(Name, Value) values(p_Name, p_Value)
	on conflict (Name) do update set Value = excluded.Value;
$$;

create or replace function MailingListMember_Add(p_MailingListID integer, p_EmailAddress varchar)
returns void language sql as $$
	insert into MailingListMember(MailingListID, EmailAddress)
		select p_MailingListID, p_EmailAddress
		where not exists (select 1 from MailingListMember where MailingListID = p_MailingListID and EmailAddress = p_EmailAddress::citext);
$$;

create or replace function WebLog_List(p_PageSize integer, p_PageIndex integer, p_Count integer)
returns refcursor language plpgsql as $$
declare c refcursor;
begin
	if p_Count = 1 then
		open c for select count(*) from WebLog;
	else
		open c for select a.*, b.MemberName from WebLog a left join Member b on a.MemberID = b.MemberID
			order by a.WebLogID desc limit p_PageSize offset (greatest(p_PageIndex, 1) - 1) * p_PageSize;
	end if;
	return c;
end $$;

create or replace function WebLogofType_List(p_LogType integer, p_PageSize integer, p_PageIndex integer, p_Count integer)
returns refcursor language plpgsql as $$
declare c refcursor;
begin
	if p_Count = 1 then
		open c for select count(*) from WebLog where LogType = p_LogType;
	else
		open c for select a.*, b.MemberName from WebLog a left join Member b on a.MemberID = b.MemberID
			where a.LogType = p_LogType
			order by a.WebLogID desc limit p_PageSize offset (greatest(p_PageIndex, 1) - 1) * p_PageSize;
	end if;
	return c;
end $$;
