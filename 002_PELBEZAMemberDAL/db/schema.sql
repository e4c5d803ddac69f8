-- Tables of the PELBEZA member site (PostgreSQL stand-in for its SQL Server database).
-- Names are unquoted (folded to lower case) so the DAL's SQL finds them; "right" is a keyword.
-- SQL Server bit columns are integer 0/1.

create extension if not exists citext;

create table if not exists Country (
	CountryID serial primary key,
	CountryName varchar(50) not null
);

create table if not exists Province (
	ProvinceID serial primary key,
	CountryID integer not null,
	ProvinceName varchar(50) not null
);

create table if not exists Question (
	QuestionID serial primary key,
	QuestionName varchar(100) not null
);

create table if not exists ProductType (
	ProductTypeID integer primary key,
	ProductTypeName varchar(50) not null
);

create table if not exists Product (
	ProductID serial primary key,
	ProductName varchar(100),
	ProductTypeID integer,
	HomePage varchar(200),
	ProductNO varchar(50),
	AllowMonthly integer not null default 0,
	MonthlyPayment numeric(18,2) not null default 0
);

create table if not exists CustomText (
	CustomTextID serial primary key,
	CustomName varchar(100),
	Content text
);

create table if not exists LeaveWord (
	LeaveWordID serial primary key,
	TrueName varchar(50),
	Sex integer,
	Tel varchar(50),
	Email varchar(100),
	Body text,
	SubmitTime timestamp
);

create table if not exists MailingList (
	MailingListID serial primary key,
	Name varchar(100)
);

create table if not exists MailingListMember (
	MailingListMemberID serial primary key,
	MailingListID integer not null,
	EmailAddress varchar(100) not null
);

create table if not exists Main (
	Name varchar(100) primary key,
	Value text
);

create table if not exists Member (
	MemberID serial primary key,
	MemberNO varchar(50),
	MemberName varchar(50) not null,
	TrueName varchar(50),
	Password varchar(200),
	MD5PWD varchar(64),
	Sex integer,
	Email varchar(100),
	Email2 varchar(100),
	QuestionID integer,
	Answer varchar(100),
	BirthDay timestamp,
	Zip varchar(20),
	CountryID integer,
	ProvinceID integer,
	City varchar(50),
	Tel varchar(50),
	EmailHasValid integer not null default 0,
	EmailValidCode varchar(50),
	Point integer not null default 0,
	Score integer not null default 0,
	IsDenied integer not null default 0,
	IsCompany integer,
	CompanyMemberID integer,
	Roles varchar(100) not null default 'User',
	RegTime timestamp not null default localtimestamp
);

create table if not exists Message (
	MessageID serial primary key,
	Subject varchar(200),
	Body text,
	SendMemberID integer,
	ReceiveMemberID integer,
	SendTime timestamp,
	ReadTime timestamp,
	Readed integer not null default 0
);

create table if not exists Monthly (
	MemberID integer not null,
	ProductID integer not null,
	ExpiredTime timestamp,
	primary key (MemberID, ProductID)
);

create table if not exists PayLocal (
	PayLocalID serial primary key,
	MemberID integer,
	v_oid varchar(100),
	v_amount numeric(18,2),
	ProductID integer,
	PayPoint integer,
	PayMonth integer,
	PayTime timestamp
);

create table if not exists Payment (
	PaymentID serial primary key,
	MemberID integer,
	v_amount numeric(18,2),
	v_oid varchar(100),
	v_pmode varchar(100),
	v_pstatus varchar(50),
	v_pstring varchar(200),
	v_moneytype varchar(50),
	ProductID integer,
	PayMonth integer,
	PayPoint integer,
	Operate integer not null default 0,
	PayTime timestamp not null default localtimestamp
);

create table if not exists Expend (
	ExpendID serial primary key,
	MemberID integer not null,
	ExpendTime timestamp not null default localtimestamp,
	ExpendPoint integer not null,
	TypeID integer not null,
	RemainPoint integer,
	Remark varchar(200)
);

create table if not exists "right" (
	RightID serial primary key,
	RightName varchar(50) not null,
	PageName varchar(50),
	ProductTypeID integer not null default 0
);

create table if not exists RightMember (
	RightMemberID serial primary key,
	RightID integer not null,
	MemberID integer not null,
	ProductID integer
);

create table if not exists WebLog (
	WebLogID serial primary key,
	MemberID integer,
	Content text,
	LogType integer,
	CreateTime timestamp
);

-- SQL Server compares text without case: every text column becomes citext (also in a database loaded before).
do $$
declare r record;
begin
	for r in select table_name, column_name from information_schema.columns
		where table_schema = 'public' and data_type in ('character varying', 'text') loop
		execute format('alter table %I alter column %I type citext', r.table_name, r.column_name);
	end loop;
end $$;
