-- Sample data for the SQL Server stand-in (SQLite syntax): network nodes and their interfaces.
DROP TABLE IF EXISTS Interfaces;
DROP TABLE IF EXISTS Nodes;
CREATE TABLE Nodes (NodeID INTEGER PRIMARY KEY, Caption NVARCHAR(255) COLLATE NOCASE, IPAddress NVARCHAR(50),
  Vendor NVARCHAR(100) COLLATE NOCASE, MachineType NVARCHAR(100), Status INT, ResponseTime FLOAT, Unmanaged BIT,
  LastSync DATETIME);
CREATE TABLE Interfaces (InterfaceID INTEGER PRIMARY KEY, NodeID INT REFERENCES Nodes(NodeID),
  Name NVARCHAR(255) COLLATE NOCASE, Speed FLOAT, Status INT);
INSERT INTO Nodes VALUES (1, 'core-rtr-01', '127.0.0.11', 'Cisco', 'Cisco 7206VXR', 1, 2.5, 0, '2010-03-04 05:06:07');
INSERT INTO Nodes VALUES (2, 'edge-sw-02', '127.0.0.12', 'Cisco', 'Catalyst 2960', 1, 4.0, 0, '2010-03-05 10:00:00');
INSERT INTO Nodes VALUES (3, 'fw-03', '127.0.0.13', 'Juniper', 'SRX240', 2, NULL, 1, '2010-02-28 23:59:59');
INSERT INTO Nodes VALUES (4, 'lab-srv-04', '127.0.0.14', 'Net-SNMP', 'Linux', 1, 0.8, 0, NULL);
INSERT INTO Nodes VALUES (5, 'access-sw-05', '127.0.0.15', 'HP', 'ProCurve 2610', 1, 3.2, 0, '2010-03-06 08:30:00');
INSERT INTO Interfaces VALUES (1, 1, 'GigabitEthernet0/0', 1000000000, 1);
INSERT INTO Interfaces VALUES (2, 1, 'GigabitEthernet0/1', 1000000000, 2);
INSERT INTO Interfaces VALUES (3, 2, 'FastEthernet0/1', 100000000, 1);
INSERT INTO Interfaces VALUES (4, 2, 'FastEthernet0/2', 100000000, 1);
INSERT INTO Interfaces VALUES (5, 2, 'GigabitEthernet0/1', 1000000000, 1);
INSERT INTO Interfaces VALUES (6, 3, 'ge-0/0/0', 1000000000, 1);
INSERT INTO Interfaces VALUES (7, 5, 'A1', 100000000, 1);
INSERT INTO Interfaces VALUES (8, 5, 'A2', 100000000, 2);
