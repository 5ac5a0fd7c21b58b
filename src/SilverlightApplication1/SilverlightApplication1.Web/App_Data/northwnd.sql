CREATE SCHEMA dbo;
CREATE TABLE dbo."Customers" (
    "CustomerID" varchar(5) PRIMARY KEY,
    "CompanyName" varchar(40) NOT NULL,
    "ContactName" varchar(30),
    "ContactTitle" varchar(30),
    "Address" varchar(60),
    "City" varchar(15),
    "Region" varchar(15),
    "PostalCode" varchar(10),
    "Country" varchar(15),
    "Phone" varchar(24),
    "Fax" varchar(24)
);
INSERT INTO dbo."Customers" VALUES
('BLAUS', 'Blauer See Delikatessen', 'Hanna Moos', 'Sales Representative', 'Forsterstr. 57', 'Mannheim', NULL, '68306', 'Germany', '0621-08460', '0621-08924'),
('AROUT', 'Around the Horn', 'Thomas Hardy', 'Sales Representative', '120 Hanover Sq.', 'London', NULL, 'WA1 1DP', 'UK', '(171) 555-7788', '(171) 555-6750'),
('ALFKI', 'Alfreds Futterkiste', 'Maria Anders', 'Sales Representative', 'Obere Str. 57', 'Berlin', NULL, '12209', 'Germany', '030-0074321', '030-0076545'),
('BERGS', 'Berglunds snabbköp', 'Christina Berglund', 'Order Administrator', 'Berguvsvägen 8', 'Luleå', NULL, 'S-958 22', 'Sweden', '0921-12 34 65', '0921-12 34 67'),
('ANATR', 'Ana Trujillo Emparedados y helados', 'Ana Trujillo', 'Owner', 'Avda. de la Constitución 2222', 'México D.F.', NULL, '05021', 'Mexico', '(5) 555-4729', '(5) 555-3745');
