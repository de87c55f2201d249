-- Stand-in for the Mifos 1.3 database: only the tables and columns that
-- MifosDataImpl.getQuery reads. It holds no rows; the data is the caller's.

CREATE TABLE IF NOT EXISTS lookup_value (
  lookup_id INTEGER NOT NULL,
  lookup_name VARCHAR(100),
  PRIMARY KEY (lookup_id)
);

CREATE TABLE IF NOT EXISTS financial_action (
  fin_action_id SMALLINT NOT NULL,
  lookup_id INTEGER NOT NULL,
  PRIMARY KEY (fin_action_id)
);

CREATE TABLE IF NOT EXISTS gl_code (
  glcode_id SMALLINT NOT NULL,
  glcode_value VARCHAR(50) NOT NULL,
  PRIMARY KEY (glcode_id)
);

CREATE TABLE IF NOT EXISTS currency (
  currency_id SMALLINT NOT NULL,
  currency_code VARCHAR(3) NOT NULL,
  PRIMARY KEY (currency_id)
);

CREATE TABLE IF NOT EXISTS personnel (
  personnel_id SMALLINT NOT NULL,
  display_name VARCHAR(200) NOT NULL,
  PRIMARY KEY (personnel_id)
);

CREATE TABLE IF NOT EXISTS financial_trxn (
  trxn_id INTEGER NOT NULL AUTO_INCREMENT,
  account_trxn_id INTEGER NOT NULL,
  fin_action_id SMALLINT NOT NULL,
  glcode_id SMALLINT NOT NULL,
  posted_amount DECIMAL(21,4) NOT NULL,
  posted_amount_currency_id SMALLINT NOT NULL,
  action_date DATE NOT NULL,
  posted_date DATE NOT NULL,
  posted_by SMALLINT NOT NULL,
  notes VARCHAR(500),
  debit_credit_flag SMALLINT NOT NULL,
  PRIMARY KEY (trxn_id)
);
