// The data item infos of the motion catalogues are the common IJetDataItemInfo (JetCommon); the
// catalogues name them IZenriLixDataItemInfo.
global using IZenriLixDataItemInfo = Solnolia.Common.DataTypes.IJetDataItemInfo;
