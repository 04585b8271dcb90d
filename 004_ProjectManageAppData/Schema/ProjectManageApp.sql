-- ProjectManageApp database schema (SQL Server). Columns, types, lengths and nullability follow the
-- *_Mapping configurations of ProjectManageApp.Domain. Batches are separated by GO.

CREATE TABLE [dbo].[tBaseOperator] (
    [sGuid] varchar(50) NOT NULL,
    [iSort] int NOT NULL,
    [sName] nvarchar(50) NOT NULL,
    [sLoginName] varchar(50) NOT NULL,
    [sPassWord] varchar(100) NOT NULL,
    [bValid] bit NOT NULL,
    [Timestamp] rowversion NOT NULL,
    CONSTRAINT [PK_tBaseOperator] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tBaseRoleMenu] (
    [sGuid] varchar(50) NOT NULL,
    [iSort] int NOT NULL,
    [sName] nvarchar(100) NOT NULL,
    [bAll] bit NOT NULL,
    [bValid] bit NOT NULL,
    CONSTRAINT [PK_tBaseRoleMenu] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tBaseOperatorRoleMenu] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtBaseOperator] varchar(50) NOT NULL,
    [sGuidtBaseRoleMenu] varchar(50) NOT NULL,
    CONSTRAINT [PK_tBaseOperatorRoleMenu] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tInfoMenu] (
    [sGuid] varchar(50) NOT NULL,
    [iSort] int NOT NULL,
    [sID] varchar(50) NOT NULL,
    [sName] nvarchar(50) NOT NULL,
    [sGuidParent] varchar(50) NOT NULL,
    [iDepth] int NOT NULL,
    [sImageFile] varchar(100) NOT NULL,
    [bValid] bit NOT NULL,
    [sFunctionWindow] varchar(50) NOT NULL,
    [sRemark] varchar(50) NOT NULL,
    CONSTRAINT [PK_tInfoMenu] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tBaseRoleMenuPermissions] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtBaseRoleMenu] varchar(50) NOT NULL,
    [sGuidtInfoMenu] varchar(50) NOT NULL,
    CONSTRAINT [PK_tBaseRoleMenuPermissions] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tBaseDepartment] (
    [sGuid] varchar(50) NOT NULL,
    [iSort] int NOT NULL,
    [sName] nvarchar(50) NOT NULL,
    [bValid] bit NOT NULL,
    CONSTRAINT [PK_tBaseDepartment] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tBaseDepartmentSub] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtBaseDepartment] varchar(50) NOT NULL,
    [iSort] int NOT NULL,
    [sName] nvarchar(50) NOT NULL,
    [bValid] bit NOT NULL,
    CONSTRAINT [PK_tBaseDepartmentSub] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tBaseEmployee] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtBaseDepartmentSub] varchar(50) NOT NULL,
    [iSort] int NOT NULL,
    [sName] nvarchar(50) NOT NULL,
    [nWage] decimal(18, 2) NOT NULL,
    [bValid] bit NOT NULL,
    [nAccountBalance] decimal(18, 2) NOT NULL,
    [bLeader] bit NOT NULL,
    CONSTRAINT [PK_tBaseEmployee] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tWorkLog] (
    [sGuid] varchar(50) NOT NULL,
    [iDDBH] int IDENTITY(1,1) NOT NULL,
    [sGuidtBaseEmployee] varchar(50) NOT NULL,
    [sNametBaseEmployee] nvarchar(50) NOT NULL,
    [dCreateDate] datetime NOT NULL,
    [sGuidtBaseOperator] varchar(50) NOT NULL,
    [sNametBaseOperator] nvarchar(50) NOT NULL,
    [sGuidtBaseDepartment] varchar(50) NOT NULL,
    [sNametBaseDepartment] nvarchar(50) NOT NULL,
    [sGuidtBaseDepartmentSub] varchar(50) NOT NULL,
    [sNametBaseDepartmentSub] nvarchar(50) NOT NULL,
    CONSTRAINT [PK_tWorkLog] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tWorkLogDetail] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtWorkLog] varchar(50) NOT NULL,
    [sGuidtWorkOrder] varchar(50) NOT NULL,
    [sNametWorkOrder] nvarchar(1000) NOT NULL,
    [sGuidtBaseNoWork] varchar(50) NOT NULL,
    [sNametBaseNoWork] nvarchar(50) NOT NULL,
    [nHoursCount] decimal(18, 2) NOT NULL,
    [sLogText] nvarchar(max) NOT NULL,
    [nWagePercent] decimal(18, 2) NOT NULL,
    [sGuidtBaseTest] varchar(50) NOT NULL,
    [sNametBaseTest] nvarchar(50) NOT NULL,
    [bOvertime] bit NOT NULL,
    [bApproval] bit NOT NULL,
    [sApprovalPerson] varchar(50) NOT NULL,
    [id] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_tWorkLogDetail] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tWorkEditLog] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtBaseOperator] varchar(50) NOT NULL,
    [sNametBaseOperator] nvarchar(50) NOT NULL,
    [sOperatorType] varchar(50) NOT NULL,
    [sOperatorObject] varchar(50) NOT NULL,
    [sValue] nvarchar(max) NOT NULL,
    [dCreateDateTime] datetime NOT NULL,
    [sIP] varchar(50) NOT NULL,
    [sMAC] varchar(50) NOT NULL,
    [sRemark] varchar(50) NOT NULL,
    CONSTRAINT [PK_tWorkEditLog] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tWorkOrder] (
    [sGuid] varchar(50) NOT NULL,
    [iDDBH] int IDENTITY(1,1) NOT NULL,
    [sNumber] varchar(200) NOT NULL,
    [sName] nvarchar(1000) NOT NULL,
    [sGuidtBaseEmployee_Leader] varchar(50) NOT NULL,
    [sNametBaseEmployee_Leader] nvarchar(50) NOT NULL,
    [sGuidtBaseMonth] varchar(50) NOT NULL,
    [sNametBaseMonth] nvarchar(50) NOT NULL,
    [dStartDate] datetime NOT NULL,
    [dEndDate] datetime NOT NULL,
    [bEndDate] bit NOT NULL,
    [d_StopDate] datetime NULL,
    [nBudgetMoneyTotal] decimal(18, 2) NOT NULL,
    [sGuidtBaseState] varchar(50) NOT NULL,
    [sNametBaseState] nvarchar(50) NOT NULL,
    [sGuidtBaseCategory] varchar(50) NOT NULL,
    [sNametBaseCategory] nvarchar(50) NOT NULL,
    [bValid] bit NOT NULL,
    [sRemark] nvarchar(200) NOT NULL,
    [sRangeText] nvarchar(max) NOT NULL,
    [sGuidtBaseOperator] varchar(50) NOT NULL,
    [sNametBaseOperator] nvarchar(50) NOT NULL,
    [sGuidtBaseDepartment] varchar(50) NOT NULL,
    [sNametBaseDepartment] nvarchar(50) NOT NULL,
    [sGuidtBaseDepartmentSub] varchar(50) NOT NULL,
    [sNametBaseDepartmentSub] nvarchar(50) NOT NULL,
    [nClearArrearssTotal] decimal(18, 2) NOT NULL,
    [dCreateDate] datetime NULL,
    CONSTRAINT [PK_tWorkOrder] PRIMARY KEY ([sGuid])
)
GO

CREATE TABLE [dbo].[tWorkOrderDetail] (
    [sGuid] varchar(50) NOT NULL,
    [sGuidtWorkOrder] varchar(50) NOT NULL,
    [sGuidtBaseEmployee] varchar(50) NOT NULL,
    [sNametBaseEmployee] nvarchar(50) NOT NULL,
    [nWorkDateCount] decimal(18, 2) NOT NULL,
    [nBudgetMoney] decimal(18, 2) NOT NULL,
    [sRemark] nvarchar(60) NOT NULL,
    [sTaskText] nvarchar(max) NOT NULL,
    [sGuidtBaseDepartment] varchar(50) NOT NULL,
    [sNametBaseDepartment] nvarchar(50) NOT NULL,
    [sGuidtBaseDepartmentSub] varchar(50) NOT NULL,
    [sNametBaseDepartmentSub] nvarchar(50) NOT NULL,
    [nClearArrears] decimal(18, 2) NOT NULL,
    CONSTRAINT [PK_tWorkOrderDetail] PRIMARY KEY ([sGuid])
)
GO

-- One row per work order detail line, with the columns of its order.
CREATE VIEW [dbo].[ViewOrder] AS
SELECT o.[sGuid], o.[iDDBH], o.[sNumber], o.[sName], o.[sGuidtBaseEmployee_Leader], o.[sNametBaseEmployee_Leader],
       o.[sGuidtBaseMonth], o.[sNametBaseMonth], o.[dStartDate], o.[dEndDate], o.[bEndDate], o.[d_StopDate],
       o.[nBudgetMoneyTotal], o.[sGuidtBaseState], o.[sNametBaseState], o.[sGuidtBaseCategory], o.[sNametBaseCategory],
       o.[bValid], o.[sRemark], o.[sRangeText], o.[sGuidtBaseOperator], o.[sNametBaseOperator],
       o.[sGuidtBaseDepartment], o.[sNametBaseDepartment], o.[sGuidtBaseDepartmentSub], o.[sNametBaseDepartmentSub],
       o.[nClearArrearssTotal], o.[dCreateDate],
       d.[sGuid] AS [DetailGuid], d.[sGuidtWorkOrder], d.[sGuidtBaseEmployee], d.[sNametBaseEmployee],
       d.[nWorkDateCount], d.[nBudgetMoney], d.[sRemark] AS [OrderDetailsRemark], d.[sTaskText], d.[nClearArrears],
       d.[sGuidtBaseDepartment] AS [DetailDepartmentGuid], d.[sNametBaseDepartment] AS [DetailDepartmentName],
       d.[sGuidtBaseDepartmentSub] AS [DetailDepartmentSubGuid], d.[sNametBaseDepartmentSub] AS [DetailDepartmentSubName]
FROM [dbo].[tWorkOrder] o
JOIN [dbo].[tWorkOrderDetail] d ON d.[sGuidtWorkOrder] = o.[sGuid]
GO
