-- The ixbezo schema: the exchange tables and the stored procedures that IxbeZo.Data.Dao calls.
-- Numbers are computed in the statements rather than by identity columns.
create schema ixbezo;
go

create table ixbezo.requests (
    sp_record_sequence int not null primary key,
    record nvarchar(4000) not null,
    requested_date date not null,
    wno_file smallint null
);
go

create table ixbezo.outfiles (
    sequence_number smallint not null primary key,
    creation_date date not null,
    originating_sp nvarchar(3) not null,
    receiving_sp nvarchar(3) not null
);
go

create table ixbezo.infiles (
    sequence_number smallint not null primary key,
    creation_date date not null,
    originating_sp nvarchar(3) not null,
    receiving_sp nvarchar(3) not null
);
go

create table ixbezo.responses (
    id int not null primary key,
    sp_record_sequence int null,
    wno_file smallint not null,
    record nvarchar(4000) not null
);
go

create procedure ixbezo.next_request_sequence
as
select coalesce(max(sp_record_sequence), 0) + 1 from ixbezo.requests;
go

create procedure ixbezo.queue_request @sp_record_sequence int, @record nvarchar(4000), @requested_date date
as
insert into ixbezo.requests (sp_record_sequence, record, requested_date)
values (@sp_record_sequence, @record, @requested_date);
go

create procedure ixbezo.get_request @sp_sequence_number int
as
select sp_record_sequence, record, requested_date, wno_file
from ixbezo.requests
where sp_record_sequence = @sp_sequence_number;
go

-- Pending: in no request file yet, and due on or before the date asked.
create procedure ixbezo.get_pending_requests @send_date date
as
select sp_record_sequence, record, requested_date, wno_file
from ixbezo.requests
where wno_file is null and requested_date <= @send_date
order by sp_record_sequence;
go

create procedure ixbezo.create_outfile @process_date date, @originating_sp nvarchar(3), @receiving_sp nvarchar(3), @sequence_number smallint out
as
set @sequence_number = (select coalesce(max(sequence_number), 0) + 1 from ixbezo.outfiles);
insert into ixbezo.outfiles (sequence_number, creation_date, originating_sp, receiving_sp)
values (@sequence_number, @process_date, @originating_sp, @receiving_sp);
go

create procedure ixbezo.set_request_file @sp_record_sequence int, @wno_file smallint
as
update ixbezo.requests set wno_file = @wno_file where sp_record_sequence = @sp_record_sequence;
go

create procedure ixbezo.get_outfile_details @sequence int
as
select f.sequence_number, f.creation_date, f.originating_sp, f.receiving_sp
from ixbezo.outfiles f
join ixbezo.requests r on r.wno_file = f.sequence_number
where r.sp_record_sequence = @sequence;
go

create procedure ixbezo.create_infile @sequence_number smallint, @creation_date date, @originating_sp nvarchar(3), @receiving_sp nvarchar(3)
as
insert into ixbezo.infiles (sequence_number, creation_date, originating_sp, receiving_sp)
values (@sequence_number, @creation_date, @originating_sp, @receiving_sp);
go

create procedure ixbezo.create_response @sp_record_sequence int, @wno_file smallint, @record nvarchar(4000)
as
insert into ixbezo.responses (id, sp_record_sequence, wno_file, record)
select coalesce(max(id), 0) + 1, @sp_record_sequence, @wno_file, @record from ixbezo.responses;
go

-- Each advice file of the date with its advices; a file with none comes once, with empty advice columns.
create procedure ixbezo.get_infile @file_date date
as
select f.sequence_number, f.creation_date, f.originating_sp, f.receiving_sp,
       a.id, a.sp_record_sequence, a.wno_file, a.record
from ixbezo.infiles f
left join ixbezo.responses a on a.wno_file = f.sequence_number
where f.creation_date = @file_date
order by f.sequence_number, a.id;
go
