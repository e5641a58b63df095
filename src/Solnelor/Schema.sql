-- The program's database (SQLite, through stubs/OleDb): every table and column that its SQL
-- names. Numbers are INTEGER; strings and dates are TEXT.
CREATE TABLE PatientMst (Id INTEGER PRIMARY KEY, Name TEXT, Weight INTEGER, Height INTEGER, BirthDate TEXT, Sex INTEGER);
CREATE TABLE InspectionData (Id INTEGER PRIMARY KEY, PatientId INTEGER, Weight INTEGER, Height INTEGER,
  FaciltyId INTEGER, DepartmentId INTEGER, DoctorId INTEGER, Comment TEXT, ReceptionDate TEXT,
  MeasurementDateTime TEXT, EndTime TEXT, ExpirationTime TEXT, Interval INTEGER, Model TEXT, Sn TEXT, CsvFileName TEXT);
CREATE TABLE InspectionMei (Id INTEGER, ElapsedTime INTEGER, SpO2 INTEGER, Pulse INTEGER);
CREATE TABLE IdMnt (Id INTEGER PRIMARY KEY, InspectionId INTEGER);
CREATE TABLE MeasurementTimeData (InspectionId INTEGER, FileName TEXT, StartTime TEXT, EndTime TEXT, Interval INTEGER);
CREATE TABLE ReportData (InspectionId INTEGER, RengStartTime TEXT, RengEndTime TEXT, Standard INTEGER,
  SpO2MinScale INTEGER, SpO2MaxScale INTEGER, PulseMinScale INTEGER, PulseMaxScale INTEGER, TimeInterval INTEGER,
  SpO2Comment TEXT, PulseComment TEXT, Kotei INTEGER, CreationDate TEXT);
CREATE TABLE DataMask (InspectionId INTEGER, StartTime TEXT, EndTime TEXT);
CREATE TABLE BasicMst (Id INTEGER PRIMARY KEY, StanderdType INTEGER, Standerd INTEGER, Standerd1 INTEGER, SaveFileName TEXT);
CREATE TABLE FacilityMst (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE DepartmentMst (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE DoctorMst (Id INTEGER PRIMARY KEY, Name TEXT);
INSERT INTO IdMnt (Id, InspectionId) VALUES (1, 0);
INSERT INTO BasicMst (Id, StanderdType, Standerd, Standerd1, SaveFileName) VALUES (1, 0, 90, 0, '');
