-- Drops the full-text index on ccrm.Document and its catalog.
DROP FULLTEXT INDEX ON ccrm.Document
GO
DROP FULLTEXT CATALOG CRMDocumentCatalog
GO
PRINT N'Full-text catalog dropped'
GO
