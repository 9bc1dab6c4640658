-- Sample records for the stand-in MySQL server, loaded by stubs/start into the tables it makes
-- from src/Define/rec_cb.sql; _yymm becomes the current month. Dates, years and md5 values are
-- worked out when loaded, so the records fall in the current week and month.
SET @y = YEAR(CURDATE());
SET @today = DATE_FORMAT(CURDATE(), '%Y-%m-%dT10:00:00');
SET @first = DATE_FORMAT(CURDATE(), '%Y-%m-01T09:00:00');
SET @lastyear = DATE_FORMAT(CURDATE() - INTERVAL 1 YEAR, '%Y-%m-%dT09:00:00');

INSERT INTO rec_cb_zhangsan_yymm (doc_type, location, title, description, subject, author_json, db_json, fulltext_json, publish_json, series_json, source_json, process_json) VALUES
('EJ', '北京', '超导薄膜的制备', '摘要', '超导', JSON_ARRAY(JSON_OBJECT('author', '张三', 'email', 'zs@example.com', 'organ', '物理研究所', 'organ_name', '物理所')), '[{"db_name":"PHYS","category":"PHYS01"}]', '{"reference":"[1] 参考文献","full_content":"全文"}', JSON_OBJECT('year', @y - 1, 'publisher_name', '科学出版社'), '{"issue":"3","vol":"12","special_no":"ISSN 1000-0001","series_name":"物理学报"}', JSON_OBJECT('source', '网站', 'organization', '物理学会', 'source_md5', MD5('zhangsan-1')), JSON_OBJECT('cb_time', @today, 'from_tool', 'cb')),
('JA', '上海', '催化剂研究', '摘要', NULL, JSON_ARRAY(JSON_OBJECT('author', '张三', 'organ', '化学研究所')), '[{"db_name":"CHEM","category":"CHEM09"}]', NULL, JSON_OBJECT('year', @y), '{"special_no":"ISSN 1000-0002"}', JSON_OBJECT('source', '网站', 'source_md5', MD5('zhangsan-2')), JSON_OBJECT('cb_time', @today)),
('RP', NULL, '年度科技报告', NULL, NULL, JSON_ARRAY(JSON_OBJECT('author', '甲', 'organ', 'Inst A'), JSON_OBJECT('author', '乙', 'organ', 'Inst B')), '[{"db_name":"XXXX","category":"X01"}]', NULL, JSON_OBJECT('year', @y - 2), NULL, '{"source":"报告","source_md5":"abc123"}', JSON_OBJECT('cb_time', @first)),
('ET', NULL, '学位论文', NULL, NULL, NULL, '[{"db_name":"MATH","category":"MATH01"}]', NULL, JSON_OBJECT('year', @y), NULL, JSON_OBJECT('source_md5', MD5('zhangsan-4')), JSON_OBJECT('cb_time', @today)),
('EB', NULL, '电子书', NULL, NULL, NULL, '[{"db_name":"PHYS","category":"PHYS02"}]', NULL, '{"publisher_name":"出版社"}', NULL, JSON_OBJECT('source_md5', MD5('zhangsan-5')), JSON_OBJECT('cb_time', @first)),
('XX', NULL, '类型不明', NULL, NULL, NULL, '[{"db_name":"PHYS","category":"PHYS01"}]', NULL, '{"year":2000}', NULL, JSON_OBJECT('source_md5', MD5('zhangsan-6')), JSON_OBJECT('cb_time', @lastyear));

INSERT INTO rec_cb_lisi_yymm (doc_type, title, author_json, db_json, publish_json, series_json, source_json, process_json) VALUES
('CP', '会议论文一', JSON_ARRAY(JSON_OBJECT('author', '李四', 'organ', '大学')), '[{"db_name":"PHYS","category":"PHYS01"}]', JSON_OBJECT('year', @y), '{"meeting_name":"全国物理会议","meeting_id":"M1","sponsor":"物理学会"}', JSON_OBJECT('source_md5', MD5('lisi-1')), JSON_OBJECT('cb_time', @today)),
('CP', '会议论文二', NULL, '[{"db_name":"PHYS","category":"PHYS01"}]', JSON_OBJECT('year', @y), '{"meeting_name":"全国物理会议","meeting_id":"M1"}', JSON_OBJECT('source_md5', MD5('lisi-2')), JSON_OBJECT('cb_time', @today)),
('CP', '会议论文三', NULL, '[{"db_name":"PHYS","category":"PHYS01"}]', JSON_OBJECT('year', @y), '{"meeting_name":"全国物理会议","meeting_id":"M1"}', JSON_OBJECT('source_md5', MD5('lisi-3')), JSON_OBJECT('cb_time', @today)),
('CP', '会议论文四', NULL, '[{"db_name":"CHEM","category":"CHEM01"}]', JSON_OBJECT('year', @y), '{"meeting_name":"全国物理会议","meeting_id":"M1"}', JSON_OBJECT('source_md5', MD5('lisi-4')), JSON_OBJECT('cb_time', @first)),
('CP', '会议论文五', NULL, '[{"db_name":"CHEM","category":"CHEM01"}]', JSON_OBJECT('year', @y - 1), '{"meeting_name":"全国物理会议","meeting_id":"M1"}', JSON_OBJECT('source_md5', MD5('lisi-5')), JSON_OBJECT('cb_time', @first)),
('AT', '会议议程', NULL, '[{"db_name":"PHYS","category":"PHYS02"}]', JSON_OBJECT('year', @y), '{"meeting_name":"全国物理会议"}', JSON_OBJECT('source_md5', MD5('lisi-6')), JSON_OBJECT('cb_time', @today));

INSERT INTO rec_cb_wangwu_yymm (doc_type, title, author_json, db_json, publish_json, source_json, process_json) VALUES
('RP', '技术报告', JSON_ARRAY(JSON_OBJECT('author', '王五', 'organ', 'Inst C')), '[{"db_name":"MATH","category":"MATH01"}]', JSON_OBJECT('year', @y + 5), JSON_OBJECT('source_md5', MD5('wangwu-1')), JSON_OBJECT('cb_time', @today)),
('EJ', '期刊论文', NULL, '[{"db_name":"MATH","category":"MATH02"}]', JSON_OBJECT('year', @y - 3), JSON_OBJECT('source_md5', MD5('wangwu-2')), JSON_OBJECT('cb_time', @first));
