-- VelriMex database: the four tables that the DAL uses, and the admin user that login needs.
-- The columns of NewsInfo and messageInfo follow the order in which the DAL inserts its values.
create table NewsType (
    NewsTypeId int identity(1,1) primary key,
    NewsTypeName nvarchar(50) not null
);
create table NewsInfo (
    NewsInfoId int identity(1,1) primary key,
    NewsInfoTitle nvarchar(200),
    NewsInfoContent ntext,
    NewsInfoData nvarchar(50),
    NewsInfoKey nvarchar(200),
    NewsInfoImg nvarchar(200),
    NewTypeId int
);
create table UserInfo (
    UserInfoId int identity(1,1) primary key,
    UserInfoName nvarchar(50),
    UserInfoPwd nvarchar(50)
);
create table messageInfo (
    messageId int identity(1,1) primary key,
    messageTitle nvarchar(100),
    messageQQ nvarchar(50),
    messageDate nvarchar(50),
    messageCoutent nvarchar(2000),
    messageUser nvarchar(50)
);
insert into UserInfo values('admin', 'velrimex');
