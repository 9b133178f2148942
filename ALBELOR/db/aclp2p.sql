-- ALBELOR's database: the tables of the entity classes in src/DB, Guids as CHAR(36).
CREATE TABLE IF NOT EXISTS agent (
  idAgent CHAR(36) NOT NULL,
  AgentName VARCHAR(255) NOT NULL,
  AgentSkills VARCHAR(255) NULL,
  AgentTime DATETIME NOT NULL,
  PRIMARY KEY (idAgent)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS message (
  idMessage CHAR(36) NOT NULL,
  MessageTime DATETIME NOT NULL,
  MessageFrom CHAR(36) NOT NULL,
  MessageTo CHAR(36) NOT NULL,
  messageText VARCHAR(1000) NULL,
  PRIMARY KEY (idMessage),
  CONSTRAINT fk_messagefrom FOREIGN KEY (MessageFrom) REFERENCES agent (idAgent),
  CONSTRAINT fk_messageto FOREIGN KEY (MessageTo) REFERENCES agent (idAgent)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS task (
  idTask CHAR(36) NOT NULL,
  TaskTime DATETIME NOT NULL,
  TaskStatus VARCHAR(255) NOT NULL,
  Taskcol VARCHAR(255) NULL,
  TaskAgent CHAR(36) NULL,
  PRIMARY KEY (idTask),
  CONSTRAINT fk_task FOREIGN KEY (TaskAgent) REFERENCES agent (idAgent)
) ENGINE=InnoDB;
