-- The database Deptdb that the pages reach through the DSN cpsc (see odbc.ini).
CREATE TABLE Fans (
    Cell_Phone varchar(20),
    Context varchar(40),
    Provider varchar(20),
    Fname varchar(40),
    Lname varchar(40),
    City varchar(40),
    State varchar(20),
    Zip varchar(10),
    Send varchar(1) DEFAULT '0',
    interval varchar(10),
    Email_Zipcode varchar(10)
);

-- Read by column position: id, position, number, first name, last name, height, weight, class.
CREATE TABLE Players (
    Id serial PRIMARY KEY,
    Position varchar(20),
    Number varchar(3),
    Fname varchar(40),
    Lname varchar(40),
    Height varchar(10),
    Weight varchar(10),
    Class varchar(10)
);

INSERT INTO Players (Position, Number, Fname, Lname, Height, Weight, Class) VALUES
    ('QB', '7', 'John', 'Walker', '6-2', '210', 'Sr.'),
    ('WR', '81', 'Marcus', 'Webb', '6-0', '185', 'Jr.'),
    ('LB', '44', 'David', 'Wallace', '6-1', '235', 'So.');
