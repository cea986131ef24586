-- The tables that -adusers reads and updates; SQL Server and SQLite both accept this file.
create table users (
    id int not null primary key,
    community_id int not null,
    username nvarchar(256) not null,
    email nvarchar(256) null,
    attr int not null default 0,
    expire bigint null,
    notes nvarchar(1024) null
);

create table community_domain (
    community_id int not null primary key,
    username nvarchar(256) not null,
    pwd nvarchar(256) not null,
    orgunit nvarchar(64) not null,
    domain nvarchar(256) not null
);
