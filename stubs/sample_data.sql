-- Sample data the SQL Server stand-in loads at start (SQLite): three projects, six counters
-- (P001 with BoardDisplay01, P002 with BoardDisplay02, the rest without a board), the kiosks
-- K001 (03/C02) and K002 (04/C01), the area display D001 and the exchange panel X001, and a few
-- tickets waiting today.
INSERT INTO BS_NUMBERPROJECT VALUES ('A000000001', '掛號'), ('A000000002', '批價'), ('A000000003', '領藥');

INSERT INTO BS_DISPLAYSET VALUES
    ('P001', '01', '01', 'A000000001', '王小明', '1', 1, 'A000000002,A000000003'),
    ('P002', '01', '03', 'A000000002', NULL, '2', 0, NULL),
    ('P003', '02', '00', 'A000000003', '李小華', '3', 1, 'A000000001'),
    ('P004', '01', '00', 'A000000001', NULL, '4', 0, NULL),
    ('P005', '01', '00', 'A000000002', NULL, '5', 0, NULL),
    ('P006', '02', '00', 'A000000003', NULL, '6', 0, NULL),
    ('K001', '03', 'C02', NULL, NULL, NULL, 0, NULL),
    ('K002', '04', 'C01', NULL, NULL, NULL, 0, NULL),
    ('D001', '03', '02', NULL, NULL, NULL, 0, NULL),
    ('X001', '05', '00', NULL, NULL, NULL, 0, NULL);

INSERT INTO BS_ARGUMENT_DETAIL VALUES
    ('PANEL_KIND', '01', 'BoardDisplay01', NULL),
    ('PANEL_KIND', '03', 'BoardDisplay02', NULL),
    ('SYSTEMSET', '02', NULL, 'BackGround.png');

INSERT INTO RUN_GETRECORD VALUES
    ('A000000001', 1, date('now', 'localtime'), '08:00:00.000', 0, NULL),
    ('A000000001', 2, date('now', 'localtime'), '08:01:00.000', 0, NULL),
    ('A000000002', 1, date('now', 'localtime'), '08:02:00.000', 0, NULL),
    ('A000000003', 1, date('now', 'localtime'), '08:03:00.000', 0, NULL);
