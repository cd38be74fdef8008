-- Rows a start needs (conditie.cs HandleFormLoad), and the account of the terminal's user
-- (Scripts/terminals.xml: USERID cmuser, PASSWORD conditie).
-- I601 holds the flag rows (by ORGTABLE; 'X' = correction done), the user rows (benaming = user code,
-- objectcode = role) and the client rows (OBJECTCODE = client code, USERV1 = contact name).
INSERT INTO I601 (ORGTABLE, CONVERSIECK) VALUES ('I603EH', 'X'), ('TMPLST29', 'X');
INSERT INTO I601 (benaming, objectcode) VALUES ('CH9999', 'X');
INSERT INTO I601 (OBJECTCODE, USERV1) VALUES ('12', 'Klant 12');

CREATE OR REPLACE USER 'cmuser'@'localhost' IDENTIFIED BY 'conditie';
CREATE OR REPLACE USER 'cmuser'@'127.0.0.1' IDENTIFIED BY 'conditie';
GRANT ALL ON funet.* TO 'cmuser'@'localhost';
GRANT ALL ON funet.* TO 'cmuser'@'127.0.0.1';
