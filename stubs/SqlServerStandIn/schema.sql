-- STAND-IN FOR SQL SERVER: the MariaDB form of the catalogue database (tables Group, Subgroup,
-- SubgroupParameter, the two id sequences and the procedures that draw from them).
CREATE TABLE IF NOT EXISTS `Group` (
  Id BIGINT NOT NULL PRIMARY KEY,
  Name VARCHAR(255) NULL,
  Description LONGTEXT NULL,
  Version INT NOT NULL DEFAULT 0,
  Json LONGTEXT NULL
);
CREATE TABLE IF NOT EXISTS Subgroup (
  Id BIGINT NOT NULL PRIMARY KEY,
  GroupId BIGINT NOT NULL,
  ParentId BIGINT NULL,
  Name VARCHAR(255) NULL,
  Description LONGTEXT NULL,
  Version INT NOT NULL DEFAULT 0,
  Json LONGTEXT NULL,
  CONSTRAINT FK_Subgroup_Group FOREIGN KEY (GroupId) REFERENCES `Group` (Id),
  CONSTRAINT FK_Subgroup_Subgroup FOREIGN KEY (ParentId) REFERENCES Subgroup (Id)
);
CREATE TABLE IF NOT EXISTS SubgroupParameter (
  Id BIGINT NOT NULL PRIMARY KEY,
  SubgroupId BIGINT NOT NULL,
  ParameterId CHAR(36) NULL,
  Name VARCHAR(255) NULL,
  Value LONGTEXT NULL,
  ValueType INT NOT NULL,
  RevitGroupId INT NOT NULL,
  InstanceType INT NOT NULL,
  CONSTRAINT FK_SubgroupParameter_Subgroup FOREIGN KEY (SubgroupId) REFERENCES Subgroup (Id)
);
CREATE SEQUENCE IF NOT EXISTS GroupIdSeq START WITH 1;
CREATE SEQUENCE IF NOT EXISTS SubGroupParameterIdSeq START WITH 1;
CREATE OR REPLACE PROCEDURE p_GetNextSequence_GroupIdSeq() SELECT NEXTVAL(GroupIdSeq);
CREATE OR REPLACE PROCEDURE p_GetNextSequence_SubGroupParameterIdSeq() SELECT NEXTVAL(SubGroupParameterIdSeq);
