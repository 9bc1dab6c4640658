-- One person's records for one month: rec_cb_<person>_<yymm>, the person being the third '_'
-- part of the name (Vars.tableReg). Columns as Handlers/MysqlSelect.cs reads them; the shapes
-- of the JSON columns are in Models/AllValue.cs. Rename rec_cb_person_yymm when creating one.
CREATE TABLE IF NOT EXISTS `rec_cb_person_yymm` (
  `id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `doc_type` VARCHAR(32) NULL,
  `location` VARCHAR(255) NULL,
  `title` TEXT NULL,
  `description` TEXT NULL,
  `subject` TEXT NULL,
  `author_json` JSON NULL,
  `db_json` JSON NULL,
  `fulltext_json` JSON NULL,
  `publish_json` JSON NULL,
  `series_json` JSON NULL,
  `source_json` JSON NULL,
  `elog_json` JSON NULL,
  `process_json` JSON NULL
) DEFAULT CHARSET = utf8mb4;
