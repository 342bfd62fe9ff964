-- Tables of database fendaro_poscy (MariaDB 10.11), schema version 250819; load with: mysql fendaro_poscy < fendaro_poscy.sql

SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS `sysrolepos` (
  `id` int NOT NULL,
  `isClassOff` tinyint(1) NULL,
  `isFoodRefund` tinyint(1) NULL,
  `isFoodDiscount` tinyint(1) NULL,
  `isAllDiscount` tinyint(1) NULL,
  `isPrintRepair` tinyint(1) NULL,
  `isSysSetup` tinyint(1) NULL,
  `isFoodGift` tinyint(1) NULL,
  `isUserDeposit` tinyint(1) NULL,
  `isSettlementUn` tinyint(1) NULL,
  `isUserDepositRefund` tinyint(1) NULL,
  `isClearData` tinyint(1) NULL,
  `maxDiscountValue` decimal(10, 2) NULL,
  `maxReduceAmount` decimal(10, 2) NULL,
  `isAddUserInfo` tinyint(1) NULL,
  `isAddFoodInfo` tinyint(1) NULL DEFAULT 1,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetodepartment` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `number` varchar(32) NOT NULL DEFAULT '',
  `name` varchar(50) NOT NULL DEFAULT '',
  `status` int NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `roleIds` varchar(100) NOT NULL DEFAULT '',
  `createTime` datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
  `updateBy` bigint NULL,
  `updateTime` datetime NULL,
  `remark` varchar(400) NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetodiscountrules` (
  `id` bigint NOT NULL,
  `discountRulesId` bigint NOT NULL DEFAULT 0,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `status` int NOT NULL DEFAULT 0,
  `programmeCode` varchar(100) NOT NULL DEFAULT '',
  `programmeName` varchar(100) NOT NULL DEFAULT '',
  `discountUserType` int NOT NULL DEFAULT 0,
  `startTime` datetime NULL,
  `endTime` datetime NULL,
  `weekValues` varchar(100) NOT NULL DEFAULT '',
  `appointType` int NOT NULL DEFAULT 0,
  `discountType` int NOT NULL DEFAULT 0,
  `modifyTime` bigint NULL,
  `isAllUseStore` tinyint NOT NULL DEFAULT 0,
  `foodOrCategoryId` bigint NOT NULL DEFAULT 0,
  `discountPrice` decimal(10, 2) NOT NULL DEFAULT 0,
  `discountValue` decimal(10, 2) NOT NULL DEFAULT 0,
  `posPrice` decimal(10, 2) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoemployee` (
  `id` int NOT NULL AUTO_INCREMENT,
  `parentId` int NULL,
  `storeId` int NULL,
  `departmentId` int NULL,
  `name` varchar(255) NULL,
  `mobile` varchar(255) NULL,
  `sex` int NOT NULL DEFAULT 0,
  `birthday` varchar(255) NULL,
  `nickName` varchar(255) NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `createTime` datetime NULL,
  `areaName` varchar(255) NULL,
  `hobby` varchar(255) NULL,
  `wechatNumber` varchar(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoexchange` (
  `storeId` int NOT NULL DEFAULT 0,
  `content` text NULL,
  `foodId` bigint NOT NULL DEFAULT 0,
  `foodTime` bigint NOT NULL DEFAULT 0,
  `foodCategoryId` bigint NOT NULL DEFAULT 0,
  `foodCategoryTime` bigint NOT NULL DEFAULT 0,
  `foodDeskId` bigint NOT NULL DEFAULT 0,
  `foodDeskTime` bigint NOT NULL DEFAULT 0,
  `foodDeskCategoryId` bigint NOT NULL DEFAULT 0,
  `foodDeskCategoryTime` bigint NOT NULL DEFAULT 0,
  `foodTaskId` bigint NOT NULL DEFAULT 0,
  `foodTaskTime` bigint NOT NULL DEFAULT 0,
  `foodTaskCategoryId` bigint NOT NULL DEFAULT 0,
  `foodTaskCategoryTime` bigint NOT NULL DEFAULT 0,
  `foodDetailTaskId` bigint NOT NULL DEFAULT 0,
  `foodDetailTaskTime` bigint NOT NULL DEFAULT 0,
  `foodFeedId` bigint NOT NULL DEFAULT 0,
  `foodFeedTime` bigint NOT NULL DEFAULT 0,
  `foodFeedCategoryId` bigint NOT NULL DEFAULT 0,
  `foodFeedCategoryTime` bigint NOT NULL DEFAULT 0,
  `foodDetailFeedId` bigint NOT NULL DEFAULT 0,
  `foodDetailFeedTime` bigint NOT NULL DEFAULT 0,
  `foodPackId` bigint NOT NULL DEFAULT 0,
  `foodPackTime` bigint NOT NULL DEFAULT 0,
  `foodPackDetailId` bigint NOT NULL DEFAULT 0,
  `foodPackDetailTime` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `foodSpecTime` bigint NOT NULL DEFAULT 0,
  `foodSoldoutId` bigint NOT NULL DEFAULT 0,
  `foodSoldoutTime` bigint NOT NULL DEFAULT 0,
  `userId` bigint NOT NULL DEFAULT 0,
  `userTime` bigint NOT NULL DEFAULT 0,
  `userCategoryId` bigint NOT NULL DEFAULT 0,
  `userCategoryTime` bigint NOT NULL DEFAULT 0,
  `userDepositrulesId` bigint NOT NULL DEFAULT 0,
  `userDepositrulesTime` bigint NOT NULL DEFAULT 0,
  `userGradeId` bigint NOT NULL DEFAULT 0,
  `userGradeTime` bigint NOT NULL DEFAULT 0,
  `foodTagId` bigint NOT NULL DEFAULT 0,
  `foodTagTime` bigint NOT NULL DEFAULT 0,
  `storeMarketId` bigint NOT NULL DEFAULT 0,
  `storeMarketTime` bigint NOT NULL DEFAULT 0,
  `foodOrderId` bigint NOT NULL DEFAULT 0,
  `foodOrderTime` bigint NOT NULL DEFAULT 0,
  `roleId` bigint NULL,
  `roleTime` bigint NULL,
  `foodDeskFeeId` int NULL,
  `foodDeskFeeTime` bigint NULL,
  `screenId` int NULL,
  `screenTime` bigint NULL,
  `discountRulesId` bigint NULL,
  `discountRulesTime` bigint NULL,
  `departmentId` bigint NULL,
  `departmentTime` bigint NULL,
  `userIntegralRulesTime` bigint NULL,
  `sysUserId` bigint NULL,
  `sysUserTime` bigint NULL,
  `foodGroupId` bigint NULL,
  `foodDetailGroupId` bigint NULL,
  `foodDetailGroupTime` bigint NULL,
  `corpFoodTime` bigint NULL,
  `organizationId` bigint NULL,
  `organizationTime` bigint NULL,
  `foodGroupTime` bigint NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofood` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodTypeId` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `type` int NOT NULL DEFAULT 0,
  `number` varchar(255) NOT NULL DEFAULT '',
  `name` varchar(255) NOT NULL DEFAULT '',
  `byName` varchar(255) NOT NULL DEFAULT '',
  `businessType` varchar(255) NULL,
  `sellStatus` varchar(255) NOT NULL DEFAULT '',
  `specFlag` tinyint(1) NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `isHeft` tinyint(1) NULL,
  `helpCode` varchar(255) NULL,
  `PinYin` varchar(255) NULL,
  `warrantyValue` int NULL,
  `warrantyType` int NULL,
  `isPrint` tinyint(1) NULL,
  `isChangePrice` tinyint(1) NULL,
  `isDiscount` tinyint(1) NULL,
  `minDiscount` decimal(18, 4) NULL,
  `upSell` int NULL,
  `addSell` int NULL,
  `image` varchar(500) NULL,
  `departId` bigint NULL,
  `remark` varchar(500) NULL,
  `modifyTime` bigint NULL,
  `sort` int NULL,
  `pointType` int NULL,
  `pointValue` decimal(12, 2) NULL,
  `quantity` decimal(10, 2) NULL,
  `organizationId` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodcategory` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `parentId` bigint NOT NULL DEFAULT 0,
  `name` varchar(255) NOT NULL DEFAULT '',
  `byName` varchar(255) NULL,
  `appletShow` int NULL,
  `helpCode` varchar(255) NULL,
  `departId` bigint NULL,
  `upIcon` varchar(500) NULL,
  `icon` varchar(500) NULL,
  `isDelete` tinyint(1) NULL,
  `modifyTime` bigint NULL,
  `sort` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddesk` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `typeId` bigint NULL,
  `number` varchar(255) NULL,
  `name` varchar(255) NULL,
  `manQty` int NULL,
  `useQty` int NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `modifyTime` bigint NULL,
  `remark` varchar(500) NULL,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  `modifyBy` int NULL,
  `status` int NULL,
  `sort` int NULL,
  `foods` text NULL,
  `fastFood` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddeskcategory` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NULL,
  `number` varchar(255) NULL,
  `name` varchar(255) NULL,
  `isDelete` tinyint(1) NULL,
  `modifyTime` bigint NULL,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  `modifyBy` int NULL,
  `sort` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddeskfee` (
  `id` int NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `name` varchar(30) NOT NULL DEFAULT '',
  `feeType` int NOT NULL DEFAULT 0,
  `feeValue` decimal(10, 2) NOT NULL DEFAULT 0,
  `unitValue` int NULL,
  `unit` int NULL,
  `foodSpecIds` text NULL,
  `posChange` tinyint(1) NULL,
  `status` tinyint(1) NOT NULL DEFAULT 0,
  `departId` bigint NULL,
  `deskIds` text NOT NULL DEFAULT '',
  `validityType` tinyint(1) NOT NULL DEFAULT 0,
  `startDate` datetime NULL,
  `endDate` datetime NULL,
  `validityDay` varchar(100) NOT NULL DEFAULT '',
  `validityTime` varchar(500) NOT NULL DEFAULT '',
  `modifyTime` bigint NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `createTime` datetime NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddesktag` (
  `deskId` bigint NOT NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`deskId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddetailfeed` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `isDefault` tinyint(1) NULL,
  `feedId` bigint NOT NULL DEFAULT 0,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  `selectType` int NULL,
  `minQuantity` int NULL,
  `maxQuantity` int NULL,
  `isDelete` tinyint(1) NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddetailgroup` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `groupId` bigint NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `createTime` datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
  `updateTime` datetime NULL,
  `selectType` int NULL,
  `minQuantity` int NULL,
  `maxQuantity` int NULL,
  `isSelectSame` tinyint(1) NULL,
  `collectType` int NULL,
  `modifyTime` bigint NULL,
  `isAddByfoodCount` tinyint(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofooddetailtask` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `isDefault` tinyint(1) NULL,
  `isDelete` tinyint(1) NULL,
  `taskId` bigint NULL,
  `createTime` datetime NULL,
  `selectType` int NULL,
  `minQuantity` int NULL,
  `maxQuantity` int NULL,
  `updateTime` datetime NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodfeed` (
  `id` bigint NOT NULL,
  `corpId` int NULL,
  `storeId` int NULL,
  `feedTypeId` bigint NULL,
  `name` varchar(255) NOT NULL DEFAULT '',
  `price` decimal(18, 4) NOT NULL DEFAULT 0,
  `purPrice` decimal(18, 4) NULL,
  `departAsType` int NULL,
  `departId` bigint NULL,
  `helpCode` varchar(255) NOT NULL DEFAULT '',
  `pinYin` varchar(255) NOT NULL DEFAULT '',
  `warrantyDate` int NULL,
  `warrantyType` int NULL,
  `code` varchar(255) NULL,
  `isPrint` tinyint(1) NULL,
  `changePrice` tinyint(1) NULL,
  `discounts` tinyint(1) NULL,
  `status` int NULL,
  `image` varchar(500) NULL,
  `isDelete` tinyint(1) NULL,
  `currencyFlag` int NULL,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodfeedcategory` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `name` varchar(255) NULL,
  `isDelete` tinyint(1) NULL,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodgradeprice` (
  `id` bigint NOT NULL,
  `storeId` int NOT NULL DEFAULT 0,
  `specId` bigint NOT NULL DEFAULT 0,
  `gradeId` bigint NOT NULL DEFAULT 0,
  `price` decimal(10, 2) NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodgroupdetail` (
  `id` bigint NOT NULL,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `groupId` bigint NOT NULL DEFAULT 0,
  `name` varchar(20) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderclass` (
  `id` bigint NOT NULL,
  `storeId` int NULL,
  `classNumber` varchar(255) NULL,
  `sysUserId` int NULL,
  `marketId` int NULL,
  `starDate` datetime NULL,
  `endDate` datetime NULL,
  `createTime` datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
  `classOff` tinyint(1) NULL,
  `settlementUn` int NULL DEFAULT 0,
  `isUpload` tinyint(1) NULL,
  `cashBoxMoney` decimal(18, 4) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderdetail` (
  `id` bigint NOT NULL,
  `orderId` bigint NOT NULL DEFAULT 0,
  `entryNo` int NULL,
  `foodId` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `number` varchar(255) NOT NULL DEFAULT '',
  `name` varchar(255) NOT NULL DEFAULT '',
  `specName` varchar(255) NOT NULL DEFAULT '',
  `convert` decimal(18, 4) NULL,
  `quantity` decimal(10, 3) NULL,
  `price` decimal(18, 4) NOT NULL DEFAULT 0,
  `realPrice` decimal(18, 4) NOT NULL DEFAULT 0,
  `discount` decimal(18, 4) NOT NULL DEFAULT 0,
  `amount` decimal(18, 4) NOT NULL DEFAULT 0,
  `realAmount` decimal(10, 2) NULL,
  `taskAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `feedAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `reduceAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `allAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `costPrice` decimal(18, 4) NULL,
  `setPrice` decimal(12, 2) NULL,
  `foodPackQuantity` decimal(12, 2) NULL DEFAULT 1,
  `billerId` bigint NULL,
  `feedCostAmount` decimal(10, 2) NULL,
  `costAmount` decimal(10, 2) NULL,
  `sourceId` bigint NULL,
  `itemType` int NOT NULL DEFAULT 0,
  `dataType` int NULL,
  `itemCount` int NOT NULL DEFAULT 0,
  `foodPackId` bigint NULL,
  `foodTypeId` bigint NULL,
  `parcel` varchar(255) NULL,
  `taskTitle` varchar(500) NULL,
  `feedTitle` varchar(500) NULL,
  `remark` varchar(500) NULL,
  `minDiscount` decimal(12, 2) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderfeed` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `detailId` bigint NULL,
  `orderId` bigint NULL,
  `feedId` bigint NULL,
  `quantity` decimal(18, 4) NULL,
  `price` decimal(18, 4) NULL,
  `costPirce` decimal(10, 2) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodordering` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `rowId` int NULL,
  `orderId` bigint NULL,
  `foodId` bigint NULL,
  `foodSpecId` bigint NULL,
  `number` varchar(255) NOT NULL DEFAULT '',
  `name` varchar(255) NOT NULL DEFAULT '',
  `specName` varchar(255) NOT NULL DEFAULT '',
  `quantity` decimal(10, 3) NULL,
  `price` decimal(18, 4) NOT NULL DEFAULT 0,
  `realPrice` decimal(18, 4) NOT NULL DEFAULT 0,
  `discount` decimal(18, 4) NOT NULL DEFAULT 0,
  `amount` decimal(18, 4) NOT NULL DEFAULT 0,
  `realAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `taskAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `feedAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sourcePrice` decimal(18, 4) NOT NULL DEFAULT 0,
  `allAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `itemType` int NOT NULL DEFAULT 0,
  `itemCount` int NOT NULL DEFAULT 0,
  `dataType` int NOT NULL DEFAULT 0,
  `callType` int NOT NULL DEFAULT 0,
  `parcel` varchar(255) NULL,
  `taskTitle` varchar(500) NULL,
  `feedTitle` varchar(500) NULL,
  `itemStatus` int NULL,
  `foodPackId` bigint NULL,
  `sourceId` bigint NULL,
  `foodPackName` varchar(255) NULL,
  `remark` varchar(500) NULL,
  `foodTypeId` bigint NULL,
  `batchId` bigint NULL,
  `minDiscount` decimal(12, 2) NULL,
  `setPrice` decimal(12, 2) NULL,
  `foodPackQuantity` decimal(12, 2) NULL DEFAULT 1,
  `billerId` bigint NULL,
  `createTime` datetime NULL,
  `unPrint` tinyint(1) NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderingfeed` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `orderId` bigint NOT NULL DEFAULT 0,
  `detailId` bigint NOT NULL DEFAULT 0,
  `stockId` int NOT NULL DEFAULT 0,
  `feedId` bigint NOT NULL DEFAULT 0,
  `quantity` int NOT NULL DEFAULT 0,
  `feedPrice` decimal(18, 4) NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderingmaster` (
  `orderId` bigint NOT NULL,
  `storeId` int NOT NULL DEFAULT 0,
  `orderNo` varchar(255) NULL,
  `number` varchar(255) NULL,
  `orderDate` datetime NULL,
  `foodCount` int NOT NULL DEFAULT 0,
  `sumQuantity` decimal(10, 3) NOT NULL DEFAULT 0,
  `person` int NOT NULL DEFAULT 0,
  `sumAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumRealAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumTaskAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumFeedAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumDiscountAmount` decimal(12, 2) NULL,
  `sumFloorAmount` decimal(12, 2) NULL,
  `sumFreeAmount` decimal(12, 2) NULL,
  `sumReduceAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumPresentAmount` decimal(12, 2) NULL,
  `sumAllAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumAllAmount1` decimal(12, 2) NULL,
  `telephone` varchar(255) NULL,
  `ordertype` int NULL,
  `deskId` bigint NULL,
  `classId` bigint NULL,
  `userId` bigint NULL,
  `payStatus` int NOT NULL DEFAULT 0,
  `status` int NOT NULL DEFAULT 0,
  `sysUserId` int NULL,
  `createTime` datetime NULL,
  `remark` varchar(500) NULL,
  PRIMARY KEY (`orderId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderingtag` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `orderId` bigint NOT NULL DEFAULT 0,
  `detailId` bigint NULL,
  `tagType` int NULL,
  `tagContent` varchar(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderingtask` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `orderId` bigint NOT NULL DEFAULT 0,
  `detailId` bigint NOT NULL DEFAULT 0,
  `tastId` bigint NULL,
  `quantity` int NOT NULL DEFAULT 0,
  `addPriceWay` int NULL,
  `taskPrice` decimal(18, 4) NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodordermaster` (
  `orderId` bigint NOT NULL,
  `orderNo` varchar(255) NULL,
  `number` varchar(255) NULL,
  `orderDate` datetime NULL,
  `storeId` int NOT NULL DEFAULT 0,
  `corpId` int NOT NULL DEFAULT 0,
  `person` int NOT NULL DEFAULT 0,
  `classId` bigint NULL,
  `sumQuantity` decimal(10, 3) NULL,
  `sumAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumRealAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumTaskAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumFeedAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumFreeAmount` decimal(12, 2) NULL,
  `sumReduceAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumPresentAmount` decimal(12, 2) NULL,
  `sumDiscountAmount` decimal(12, 2) NULL,
  `sumFloorAmount` decimal(12, 2) NULL,
  `sumAllAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `sumAllAmount1` decimal(12, 2) NULL,
  `changeAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `telephone` varchar(255) NULL,
  `ordertype` int NOT NULL DEFAULT 0,
  `deskId` bigint NOT NULL DEFAULT 0,
  `userId` bigint NULL,
  `userPoint` int NULL,
  `takeOutStatus` int NULL,
  `remark` varchar(255) NULL,
  `sumCostAmount` decimal(10, 2) NULL,
  `sumFeedCostAmount` decimal(10, 2) NULL,
  `sumAllCostAmount` decimal(10, 2) NULL,
  `isPrint` tinyint(1) NULL,
  `storeName` varchar(50) NULL,
  `isCredit` tinyint(1) NULL,
  `writtenOff` tinyint(1) NULL,
  `writtenOffTime` datetime NULL,
  `payStatus` int NOT NULL DEFAULT 0,
  `status` int NOT NULL DEFAULT 0,
  `sysUserId` int NULL,
  `createTime` datetime NULL,
  `modifyTime` bigint NOT NULL DEFAULT 0,
  `isUpload` tinyint(1) NULL,
  `sourceType` int NULL,
  PRIMARY KEY (`orderId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodorderpayment` (
  `id` bigint NOT NULL,
  `orderId` bigint NULL,
  `paymentId` int NULL,
  `paymentCode` varchar(255) NULL,
  `responseCode` varchar(255) NULL,
  `payAmount` decimal(18, 4) NULL,
  `takeAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `writtenOffPId` int NULL,
  `writtenOffPCode` varchar(100) NULL,
  `writtenOffPResCode` varchar(100) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodordertag` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `orderId` bigint NOT NULL DEFAULT 0,
  `detailId` bigint NOT NULL DEFAULT 0,
  `tagType` int NULL,
  `tagContent` varchar(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodordertask` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `detailId` bigint NULL,
  `orderId` bigint NULL,
  `tasteId` bigint NULL,
  `price` decimal(18, 4) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodpack` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `name` varchar(255) NULL,
  `selectType` int NOT NULL DEFAULT 0,
  `plateType` int NULL,
  `quantityStar` int NOT NULL DEFAULT 0,
  `quantityEnd` int NOT NULL DEFAULT 0,
  `isSelectSame` tinyint(1) NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `sort` int NOT NULL DEFAULT 0,
  `modifyTime` bigint NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodpackdetail` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `packId` bigint NOT NULL DEFAULT 0,
  `quantity` decimal(18, 4) NOT NULL DEFAULT 0,
  `setPrice` decimal(18, 4) NULL,
  `addPrice` decimal(18, 4) NULL,
  `cutPrice` decimal(18, 4) NULL,
  `isDelete` tinyint(1) NULL,
  `sort` int NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodprintscheme` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `foodId` bigint NULL,
  `foodSpecId` bigint NULL,
  `printSchemeId` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodsaledetail` (
  `id` bigint NULL,
  `orderId` bigint NULL,
  `orderDate` datetime NULL,
  `orderNo` varchar(255) NULL,
  `corpId` int NULL,
  `storeId` int NULL,
  `storeName` varchar(255) NULL,
  `foodId` bigint NULL,
  `foodSpecId` bigint NULL,
  `foodCode` varchar(255) NULL,
  `foodName` varchar(255) NULL,
  `specName` varchar(255) NULL,
  `foodCategoryId` bigint NOT NULL DEFAULT 0,
  `foodCategoryName` varchar(255) NULL,
  `price` decimal(18, 4) NULL,
  `quantity` decimal(18, 4) NULL,
  `amount` decimal(18, 4) NULL,
  `discount` decimal(18, 4) NULL,
  `discountAmount` decimal(18, 4) NULL,
  `realAmount` decimal(18, 4) NULL,
  `setPrice` decimal(18, 4) NULL,
  `departId` bigint NULL,
  `departName` varchar(255) NULL,
  `ordertype` int NULL,
  `deskId` bigint NULL,
  `deskName` varchar(255) NULL,
  `remark` varchar(255) NULL,
  `detailId` bigint NULL,
  `realPrice` decimal(18, 4) NULL,
  `taskAmount` decimal(18, 4) NULL,
  `feedAmount` decimal(18, 4) NULL,
  `reduceAmount` decimal(18, 4) NULL,
  `allAmount` decimal(18, 4) NULL,
  `costPrice` decimal(18, 4) NULL,
  `dataType` int NOT NULL DEFAULT 0,
  `itemType` int NOT NULL DEFAULT 0,
  `billerId` int NULL,
  `costAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `feedCostAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  KEY `idx_id` (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodsoldout` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `soldout` decimal(18, 4) NULL,
  `soldoutType` int NULL,
  `autoSoldout` int NULL,
  `soldoutTime` datetime NULL,
  `recoveryTime` datetime NULL,
  `recoveryQty` decimal(18, 4) NULL,
  `deleted` int NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodspec` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `code` varchar(255) NULL,
  `specName` varchar(255) NOT NULL DEFAULT '',
  `onLine` tinyint(1) NULL,
  `isShare` tinyint(1) NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `weighType` int NULL,
  `posPrice` decimal(18, 2) NULL,
  `vipPrice` decimal(18, 2) NULL,
  `purPrice` decimal(18, 2) NULL,
  `rmoPrice` decimal(18, 2) NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodtag` (
  `id` bigint NOT NULL,
  `type` int NULL,
  `content` varchar(255) NULL,
  `modifyTime` bigint NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodtask` (
  `id` bigint NOT NULL,
  `corpId` int NULL,
  `storeId` int NULL,
  `taskTypeId` bigint NULL,
  `name` varchar(255) NOT NULL DEFAULT '',
  `addPriceWay` int NULL,
  `price` decimal(18, 4) NOT NULL DEFAULT 0,
  `currencyFlag` int NOT NULL DEFAULT 0,
  `onLine` tinyint(1) NULL,
  `isShare` tinyint(1) NULL,
  `pinYin` varchar(20) NULL,
  `isDelete` tinyint(1) NULL,
  `updateTime` datetime NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodtaskcategory` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NULL,
  `name` varchar(255) NULL,
  `isDelete` tinyint(1) NULL,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetofoodtotal` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `foodId` bigint NOT NULL DEFAULT 0,
  `foodSpecId` bigint NOT NULL DEFAULT 0,
  `qty` decimal(18, 4) NOT NULL DEFAULT 0,
  `price` decimal(18, 4) NOT NULL DEFAULT 0,
  `minQty` decimal(18, 4) NOT NULL DEFAULT 0,
  `maxQty` decimal(18, 4) NOT NULL DEFAULT 0,
  `createTime` datetime NULL,
  `updateTime` datetime NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetonumberdetail` (
  `numberType` int NOT NULL,
  `lastNumber` int NOT NULL DEFAULT 0,
  `numberName` varchar(255) NULL,
  `numberDate` datetime NULL,
  `classId` bigint NULL,
  PRIMARY KEY (`numberType`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetopayments` (
  `id` int NOT NULL,
  `corpId` int NULL DEFAULT 0,
  `storeId` int NULL DEFAULT 0,
  `code` varchar(255) NULL,
  `name` varchar(255) NULL,
  `isOnline` tinyint(1) NOT NULL DEFAULT 0,
  `parameters` text NULL,
  `sort` int NOT NULL DEFAULT 0,
  `memo` varchar(255) NULL,
  `isEnable` tinyint(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprintbilltemplate` (
  `id` int NOT NULL AUTO_INCREMENT,
  `billtypeId` int NULL,
  `foodPrintType` int NOT NULL DEFAULT 0,
  `name` varchar(255) NULL,
  `content` text NULL,
  `reportFile` varchar(255) NULL,
  `reportData` text NULL,
  `taskSign` varchar(10) NULL,
  `paperType` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprintbilltype` (
  `id` int NOT NULL,
  `name` varchar(255) NULL,
  `tagId` int NOT NULL DEFAULT 0,
  `content58` text NULL,
  `content80` text NULL,
  `reportFile58` varchar(255) NULL,
  `reportFile80` varchar(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprintdeskcategory` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `deskCategoryId` bigint NULL,
  `printSchemeId` int NULL,
  `selectedFlag` tinyint(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprintinfo` (
  `id` bigint NOT NULL AUTO_INCREMENT,
  `corpId` int NULL,
  `storeId` int NULL,
  `printName` varchar(255) NULL,
  `printType` int NULL,
  `ipAddress` varchar(255) NULL,
  `brand` int NULL,
  `paperWidth` varchar(255) NULL,
  `way` int NULL,
  `buzzingCount` int NULL,
  `buzzingType` int NULL,
  `gopaperRows` int NULL,
  `retryCount` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprintscheme` (
  `id` int NOT NULL AUTO_INCREMENT,
  `gearName` varchar(255) NULL,
  `region` varchar(255) NULL,
  `printerName` varchar(255) NULL,
  `printerIP` varchar(255) NULL,
  `buzzingCount` int NULL,
  `buzzingType` int NULL,
  `retryCount` int NULL,
  `printPort` varchar(255) NULL,
  `baudrate` int NULL,
  `remark` varchar(255) NULL,
  `spareSchemeId` int NULL,
  `status` int NULL DEFAULT 0,
  `address` varchar(100) NULL,
  `linkPhone` varchar(50) NULL,
  `printerType` int NULL,
  `brandId` int NULL,
  `paperType` int NULL,
  `sendPrintWay` int NULL,
  `emptyRows` int NULL,
  `printConnect` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprintschemedetail` (
  `id` int NOT NULL AUTO_INCREMENT,
  `printSchemeId` int NOT NULL DEFAULT 0,
  `billtypeId` int NOT NULL DEFAULT 0,
  `templateId` int NOT NULL DEFAULT 0,
  `printCount` int NOT NULL DEFAULT 0,
  `selectedFlag` tinyint(1) NOT NULL DEFAULT 0,
  `foodSort` int NULL,
  `foodPackPrintType` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetoprinttaskdetail` (
  `id` bigint NOT NULL,
  `batchId` bigint NOT NULL,
  `detailId` bigint NULL,
  `quantity` decimal(18, 4) NULL,
  `price` decimal(18, 4) NOT NULL DEFAULT 0,
  `realPrice` decimal(18, 4) NOT NULL DEFAULT 0,
  `discount` decimal(18, 4) NOT NULL DEFAULT 0,
  `amount` decimal(18, 4) NOT NULL DEFAULT 0,
  `realAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `taskAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `feedAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `allAmount` decimal(18, 4) NOT NULL DEFAULT 0,
  `printSchemeId` int NULL,
  `foodId` bigint NULL,
  `foodSpecId` bigint NULL,
  `foodTypeId` bigint NULL,
  `number` varchar(255) NULL,
  `name` varchar(255) NULL,
  `specName` varchar(255) NULL,
  `taskTitle` varchar(500) NULL,
  `feedTitle` varchar(500) NULL,
  `parcel` varchar(255) NULL,
  `foodPackId` bigint NULL,
  `foodPackName` varchar(255) NULL,
  `createTime` datetime NULL,
  `updataTime` datetime NULL,
  `remark` varchar(500) NULL,
  `deskName` varchar(255) NULL,
  `orderNo` varchar(255) NULL,
  `orderNumber` varchar(255) NULL,
  `person` int NULL,
  `printStatus` int NULL,
  `billtypeId` int NULL,
  `billerName` varchar(50) NULL,
  `templateId` int NULL,
  `detailRemark` varchar(200) NULL,
  `callType` varchar(20) NULL,
  `billTitle` varchar(20) NULL,
  PRIMARY KEY (`batchId`, `id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetostore` (
  `id` int NOT NULL,
  `mainStore` int NULL,
  `corpId` int NULL,
  `splitId` int NULL,
  `splitGroupId` int NULL,
  `storeName` varchar(255) NULL,
  `mobile` varchar(255) NULL,
  `linkMan` varchar(255) NULL,
  `logoImage` varchar(500) NULL,
  `earnestAmount` decimal(18, 4) NULL,
  `earnestBalance` decimal(18, 4) NULL,
  `areaId` int NOT NULL DEFAULT 0,
  `cityId` int NULL,
  `provinceId` int NULL,
  `address` varchar(255) NULL,
  `coordinate` varchar(255) NULL,
  `latitude` varchar(255) NULL,
  `longitude` varchar(255) NULL,
  `isDefault` tinyint(1) NOT NULL DEFAULT 0,
  `createTime` datetime NOT NULL DEFAULT '1900-01-01 00:00:00',
  `updateTime` datetime NULL,
  `distance` decimal(18, 4) NOT NULL DEFAULT 0,
  `openingTime` varchar(255) NULL,
  `closingTime` varchar(255) NULL,
  `appId` varchar(255) NULL,
  `appSecret` varchar(255) NULL,
  `payAccount` varchar(255) NULL,
  `mallType` int NULL,
  `sharingCode` varchar(255) NULL,
  `isDelete` tinyint(1) NULL,
  `channel` int NULL,
  `syncUrl` varchar(255) NULL,
  `syncFlag` tinyint(1) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetostoremarket` (
  `id` bigint NOT NULL,
  `storeId` int NULL,
  `name` varchar(255) NULL,
  `starTime` varchar(255) NULL,
  `endTime` varchar(255) NULL,
  `status` tinyint(1) NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetostoreorganization` (
  `id` bigint NOT NULL,
  `organizationId` int NULL,
  `corpId` int NULL,
  `storeId` int NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `modifyTime` bigint NULL,
  `orgType` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetosystemappset` (
  `sysUserId` bigint NOT NULL,
  `orderingPrtId` int NULL,
  `prePayPrtId` int NULL,
  `settlementPrtId` int NULL,
  PRIMARY KEY (`sysUserId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetosystemsetup` (
  `id` int NOT NULL,
  `storeId` int NOT NULL DEFAULT 0,
  `orderNumberType` int NOT NULL DEFAULT 0,
  `isMoreSite` tinyint(1) NOT NULL DEFAULT 0,
  `carouselUrl` varchar(100) NULL,
  `showFoodImg` tinyint(1) NOT NULL DEFAULT 0,
  `isDiscountAll` tinyint(1) NULL DEFAULT 1,
  `billNumberFirst` int NOT NULL DEFAULT 0,
  `billNumberLast` int NOT NULL DEFAULT 0,
  `billNumberTime` int NULL DEFAULT 0,
  `rowAmountDecimal` int NOT NULL DEFAULT 0,
  `sumAmountDecimal` int NOT NULL DEFAULT 0,
  `mobilePayType` int NOT NULL DEFAULT 0,
  `refundPayTime` int NOT NULL DEFAULT 0,
  `sxfMno` varchar(255) NULL,
  `sxfDeviceNo` varchar(255) NULL,
  `sxfStoreNum` varchar(255) NULL,
  `adminApiUrl` varchar(255) NULL,
  `corehubUrl` varchar(255) NULL,
  `memberPayTip` int NOT NULL DEFAULT 0,
  `couponUsage` int NOT NULL DEFAULT 0,
  `downBaseTimes` int NOT NULL DEFAULT 0,
  `uploadTimes` int NOT NULL DEFAULT 0,
  `posVersion` int NOT NULL DEFAULT 0,
  `printTaskDays` int NOT NULL DEFAULT 0,
  `orderingMode` int NULL DEFAULT 0,
  `discount1` int NULL DEFAULT 80,
  `discount2` int NULL DEFAULT 88,
  `discount3` int NULL DEFAULT 95,
  `discount4` int NULL DEFAULT 98,
  `orderSetType` int NULL,
  `specName1` varchar(10) NULL,
  `specName2` varchar(10) NULL,
  `specName3` varchar(10) NULL,
  `isKitchen` tinyint(1) NULL DEFAULT 1,
  `showKeyboard` tinyint(1) NULL DEFAULT 0,
  `classOffTime` int NULL DEFAULT 0,
  `speechPayInfo` int NULL DEFAULT 0,
  `speechRate` int NULL DEFAULT 1,
  `orderPlaySound` int NULL DEFAULT 0,
  `isRegionPrint` tinyint(1) NULL DEFAULT 0,
  `aiType` int NULL DEFAULT 0,
  `aiActivateCode` varchar(100) NULL,
  `starWeight` int NULL DEFAULT 0,
  `tiktokShopID` varchar(50) NULL,
  `aiSyncData` int NULL,
  `xyxSn` varchar(20) NULL,
  `serialNumberFirst` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetosystemuserinfo` (
  `id` int NOT NULL,
  `corpId` int NULL,
  `storeId` int NULL,
  `userName` varchar(255) NULL,
  `phone` varchar(255) NOT NULL DEFAULT '',
  `passWord` varchar(255) NULL,
  `nickName` varchar(255) NULL,
  `userType` int NULL,
  `sex` int NULL,
  `email` varchar(255) NULL,
  `trueName` varchar(255) NULL,
  `organizationId` int NULL,
  `state` int NOT NULL DEFAULT 0,
  `deleted` tinyint(1) NOT NULL DEFAULT 0,
  `registerFlag` int NULL,
  `ccessToken` varchar(500) NULL,
  `loginTime` datetime NULL,
  `roleIds` varchar(255) NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetotakeoutdetail` (
  `orderId` bigint NOT NULL,
  `estimateArrivalTime` bigint NULL,
  `daySeq` int NOT NULL DEFAULT 0,
  `orderSendTime` bigint NOT NULL DEFAULT 0,
  `recipientPhone` varchar(30) NULL,
  `recipientName` varchar(30) NULL,
  `recipientAddress` varchar(150) NULL,
  `orderIdView` bigint NOT NULL DEFAULT 0,
  `caution` varchar(100) NULL,
  `shippingFee` decimal(10, 2) NULL,
  `poiName` varchar(50) NULL,
  `ctime` bigint NULL,
  `deliveryTime` bigint NULL,
  `backupRecipientPhone` varchar(100) NULL,
  `packageBagFee` decimal(10, 2) NULL,
  `total` decimal(10, 2) NULL,
  `originalPrice` decimal(10, 2) NULL,
  PRIMARY KEY (`orderId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetouser` (
  `id` bigint NOT NULL,
  `userName` varchar(255) NULL,
  `staffId` int NULL,
  `creatorId` bigint NULL,
  `sysUserId` bigint NULL,
  `passWord` varchar(255) NULL,
  `mobile` varchar(255) NULL,
  `sex` int NULL,
  `birthday` datetime NULL,
  `avatarImage` varchar(500) NULL,
  `nickName` varchar(255) NULL,
  `balance` decimal(10, 2) NOT NULL DEFAULT 0,
  `giftBalance` decimal(10, 2) NOT NULL DEFAULT 0,
  `point` int NULL,
  `grade` bigint NULL,
  `createTime` datetime NULL,
  `updataTime` datetime NULL,
  `status` int NULL,
  `parentId` bigint NOT NULL DEFAULT 0,
  `userWx` int NOT NULL DEFAULT 0,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `quantity` int NULL,
  `storeId` int NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `userCategoryId` bigint NULL,
  `source` int NULL,
  `shareFlag` tinyint(1) NULL,
  `modifyTime` bigint NULL,
  `starDate` datetime NULL,
  `endDate` datetime NULL,
  `enableCredit` tinyint(1) NULL,
  `creditLimit` decimal(10, 2) NULL,
  `creditAmount` decimal(10, 2) NULL,
  `number` varchar(255) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetouserbalance` (
  `id` bigint NOT NULL,
  `orderId` varchar(255) NULL,
  `userId` bigint NOT NULL DEFAULT 0,
  `type` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `money` decimal(18, 2) NOT NULL DEFAULT 0,
  `giftAmount` decimal(18, 2) NOT NULL DEFAULT 0,
  `balance` decimal(18, 2) NOT NULL DEFAULT 0,
  `giftBalance` decimal(18, 2) NOT NULL DEFAULT 0,
  `sourceId` bigint NULL,
  `classId` bigint NULL,
  `memo` varchar(500) NULL,
  `createTime` datetime NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `cardItemId` int NOT NULL DEFAULT 0,
  `quantity` int NOT NULL DEFAULT 0,
  `balanceQuantity` int NOT NULL DEFAULT 0,
  `sysUserId` int NOT NULL DEFAULT 0,
  `paymentId` int NOT NULL DEFAULT 0,
  `paymentCode` varchar(255) NULL,
  `paymentTime` datetime NULL,
  `payStatus` int NOT NULL DEFAULT 0,
  `status` int NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetousercategory` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NULL,
  `name` varchar(255) NULL,
  `createTime` datetime NULL,
  `sharingCode` varchar(255) NULL,
  `sort` int NULL,
  `imageUrl` varchar(500) NULL,
  `isShow` tinyint(1) NULL,
  `isDelete` tinyint(1) NULL,
  `modifyTime` bigint NOT NULL DEFAULT 0,
  `isDeposit` tinyint(1) NOT NULL DEFAULT 0,
  `isIntegral` tinyint(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetouserdepositrules` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `depositType` int NOT NULL DEFAULT 0,
  `depositMoney` decimal(10, 2) NOT NULL DEFAULT 0,
  `giveMoney` decimal(10, 2) NOT NULL DEFAULT 0,
  `giveIntegral` int NOT NULL DEFAULT 0,
  `upGiveIntegral` int NOT NULL DEFAULT 0,
  `twoUpGiveIntegral` int NOT NULL DEFAULT 0,
  `depositRuleStatus` int NOT NULL DEFAULT 0,
  `isAccumulation` int NOT NULL DEFAULT 0,
  `startTime` datetime NULL,
  `endTime` datetime NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `createTime` datetime NULL,
  `remark` varchar(500) NULL,
  `couponId` bigint NULL,
  `couponCount` int NULL,
  `userCategoryId` bigint NULL,
  `modifyTime` bigint NULL,
  `userGrades` varchar(200) NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetousergrade` (
  `id` bigint NOT NULL,
  `storeId` int NULL,
  `corpId` int NULL,
  `title` varchar(255) NULL,
  `isOpenUpgrade` tinyint(1) NULL,
  `developNum` int NULL,
  `expenditureMoney` int NULL,
  `rechargeAmount` int NULL,
  `discountType` int NOT NULL DEFAULT 0,
  `discountValue` decimal(18, 4) NOT NULL DEFAULT 0,
  `prioritySortId` int NULL,
  `createTime` datetime NULL,
  `isDelete` tinyint(1) NOT NULL DEFAULT 0,
  `isDefault` tinyint(1) NULL,
  `modifyTime` bigint NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetouserintegralrules` (
  `id` bigint NOT NULL,
  `corpId` int NOT NULL DEFAULT 0,
  `storeId` int NOT NULL DEFAULT 0,
  `enableIntegral` tinyint(1) NULL,
  `isFoodIntegral` tinyint(1) NOT NULL DEFAULT 0,
  `consumeIntegral` decimal(10, 2) NOT NULL DEFAULT 0,
  `specialIntegral` decimal(10, 2) NOT NULL DEFAULT 0,
  `integralToCash` decimal(10, 2) NOT NULL DEFAULT 0,
  `parentIntegral` decimal(10, 2) NOT NULL DEFAULT 0,
  `modifyTime` bigint NULL,
  `giftConsumRuleType` int NULL,
  `giftproportion` int NULL,
  `rechargeProportion` int NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `weldetouserpoint` (
  `id` bigint NOT NULL,
  `userId` bigint NULL,
  `corpId` int NULL,
  `storeId` int NULL,
  `type` int NULL,
  `num` int NULL,
  `balance` int NULL,
  `remarks` varchar(500) NULL,
  `createTime` datetime NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO `weldetonumberdetail` (`numberType`, `lastNumber`, `numberName`, `numberDate`, `classId`) VALUES
(13, 250819, '系统版本号', '2025-08-19 00:00:00', 0);

INSERT IGNORE INTO `weldetopayments` (`id`, `corpId`, `storeId`, `code`, `name`, `isOnline`, `parameters`, `sort`, `memo`, `isEnable`) VALUES
(1, 0, 0, 'wechat', '微信', 1, NULL, 0, NULL, 1),
(2, 0, 0, 'alipay', '支付宝', 1, NULL, 0, NULL, 1),
(4, 0, 0, 'balance', '储值卡', 0, NULL, 0, NULL, 1),
(5, 0, 0, 'cash', '现金', 0, NULL, 0, NULL, 1),
(6, 0, 0, 'bank', '银行卡', 0, NULL, 0, NULL, 1),
(7, 0, 0, 'coupon', '券支付', 0, NULL, 0, NULL, 1),
(8, 0, 0, 'douyin', '抖音券', 0, NULL, 0, NULL, 1),
(9, 0, 0, 'online', '在线支付', 0, NULL, 0, '在线支付', 0),
(100, 0, 0, 'meituan', '美团外卖', 0, NULL, 0, NULL, 1),
(101, 0, 0, 'eleme', '饿了么外卖', 0, NULL, 0, NULL, 1),
(102, 0, 0, 'mt', '美团', 0, NULL, 0, NULL, 1),
(103, 0, 0, 'Tiktok', '抖音', 0, NULL, 0, NULL, 1),
(104, 0, 0, 'xyx', '一卡通', 0, NULL, 0, NULL, 1),
(105, 0, 0, 'point', '积分支付', 0, NULL, 0, NULL, 1),
(106, 0, 0, 'credit', '赊账', 0, NULL, 0, NULL, 1);

INSERT IGNORE INTO `weldetoprintbilltype` (`id`, `name`, `tagId`, `content58`, `content80`, `reportFile58`, `reportFile80`) VALUES
(1, '结帐小票', 1, NULL, NULL, 'Settlement58.grf', 'Settlement80.grf'),
(3, '客户点菜单', 1, NULL, NULL, NULL, NULL),
(4, '厨打点菜单', 2, NULL, NULL, NULL, NULL),
(5, '退菜单', 2, NULL, NULL, NULL, NULL),
(6, '摧菜单', 2, NULL, NULL, NULL, NULL),
(7, '叫起单', 2, NULL, NULL, NULL, NULL),
(8, '起菜单', 2, NULL, NULL, NULL, NULL),
(9, '转台单', 2, NULL, NULL, NULL, NULL),
(11, '收银交班单', 1, NULL, NULL, 'ClassBill58.grf', 'ClassBill80.grf'),
(12, '会员充值小票', 1, NULL, NULL, 'UserDeposit58.grf', 'UserDeposit80.grf'),
(13, '标签打印', 1, NULL, NULL, 'Label58.grf', 'Label80.grf'),
(14, '报表打印', 3, NULL, NULL, 'Report58.grf', 'Report80.grf'),
(15, '外卖单', 1, NULL, NULL, 'Waimai58.grf', 'Waimai80.grf'),
(16, '外卖取消单', 1, NULL, NULL, 'WaimaiRt58.grf', 'WaimaiRt80.grf');

-- 预结算单 (GlobalEnumVars.PrintbillType.PrePayment, tag 1): the till's scheme loads only the bill types of tag 1.
INSERT IGNORE INTO `weldetoprintbilltype` (`id`, `name`, `tagId`, `content58`, `content80`, `reportFile58`, `reportFile80`) VALUES
(2, '预结算单', 1, NULL, NULL, NULL, NULL);
