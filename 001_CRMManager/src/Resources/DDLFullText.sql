-- Full-text search on documents: the catalog and its index on ccrm.Document.
CREATE FULLTEXT CATALOG CRMDocumentCatalog
GO
CREATE FULLTEXT INDEX ON ccrm.Document (Title, ParentName, FileName) KEY INDEX PK_Document ON CRMDocumentCatalog
GO
PRINT N'Full-text catalog created'
GO
