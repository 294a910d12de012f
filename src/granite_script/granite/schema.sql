-- Software-audit database of granite: load with  mysql softwareaudit < schema.sql

CREATE TABLE IF NOT EXISTS license_contract_type (
  contract_type VARCHAR(64) PRIMARY KEY
);
INSERT IGNORE INTO license_contract_type VALUES ('oem'), ('retail'), ('volume');

CREATE TABLE IF NOT EXISTS license (
  id INT AUTO_INCREMENT PRIMARY KEY,
  software_id INT NOT NULL,
  software_name VARCHAR(255) NOT NULL,
  version VARCHAR(64) NOT NULL DEFAULT '',
  vendor VARCHAR(255) NOT NULL DEFAULT '',
  contract_type VARCHAR(64) NOT NULL,
  expiration_date DATETIME NULL,
  oem_machine VARCHAR(255) NOT NULL DEFAULT '',
  license_key TEXT,
  nb_slots INT NOT NULL DEFAULT 1,
  comments TEXT
);

-- One row per installation, filled by the audit
CREATE TABLE IF NOT EXISTS inventory (
  id INT AUTO_INCREMENT PRIMARY KEY,
  machine_id INT NOT NULL,
  machine_name VARCHAR(255) NOT NULL,
  software_id INT NOT NULL,
  software_name VARCHAR(255) NOT NULL,
  version VARCHAR(64) NOT NULL DEFAULT '',
  vendor VARCHAR(255) NOT NULL DEFAULT '',
  license_id INT NULL
);
