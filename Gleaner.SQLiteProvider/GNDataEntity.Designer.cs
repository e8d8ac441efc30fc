namespace Gleaner.SQLiteProvider
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// 没有元素架构信息。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Gleaner.Model", Name="GNCategory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class GNCategory : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 GNCategory 对象。
        /// </summary>
        /// <param name="cateID">CateID 属性的初始值。</param>
        /// <param name="cateName">CateName 属性的初始值。</param>
        /// <param name="orderIndex">OrderIndex 属性的初始值。</param>
        /// <param name="icon">Icon 属性的初始值。</param>
        public static GNCategory CreateGNCategory(string cateID, string cateName, global::System.Int32 orderIndex, global::System.Int32 icon)
        {
            GNCategory gNCategory = new GNCategory();
            gNCategory.CateID = cateID;
            gNCategory.CateName = cateName;
            gNCategory.OrderIndex = orderIndex;
            gNCategory.Icon = icon;
            return gNCategory;
        }

        #endregion
        #region 基元属性

        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string CateID
        {
            get
            {
                return _CateID;
            }
            set
            {
                this.CateIDChanging(value);
                this.ReportPropertyChanging("CateID");
                _CateID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CateID");
                this.CateIDChanged();
            }
        }
        private string _CateID;
        partial void CateIDChanging(string value);
        partial void CateIDChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string CateName
        {
            get
            {
                return _CateName;
            }
            set
            {
                this.CateNameChanging(value);
                this.ReportPropertyChanging("CateName");
                _CateName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CateName");
                this.CateNameChanged();
            }
        }
        private string _CateName;
        partial void CateNameChanging(string value);
        partial void CateNameChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OrderIndex
        {
            get
            {
                return _OrderIndex;
            }
            set
            {
                this.OrderIndexChanging(value);
                this.ReportPropertyChanging("OrderIndex");
                _OrderIndex = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderIndex");
                this.OrderIndexChanged();
            }
        }
        private global::System.Int32 _OrderIndex;
        partial void OrderIndexChanging(global::System.Int32 value);
        partial void OrderIndexChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                this.IconChanging(value);
                this.ReportPropertyChanging("Icon");
                _Icon = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Icon");
                this.IconChanged();
            }
        }
        private global::System.Int32 _Icon;
        partial void IconChanging(global::System.Int32 value);
        partial void IconChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Pwd
        {
            get
            {
                return _Pwd;
            }
            set
            {
                this.PwdChanging(value);
                this.ReportPropertyChanging("Pwd");
                _Pwd = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Pwd");
                this.PwdChanged();
            }
        }
        private string _Pwd;
        partial void PwdChanging(string value);
        partial void PwdChanged();

        #endregion

    
    }
    
    /// <summary>
    /// 没有元素架构信息。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Gleaner.Model", Name="GNContent")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class GNContent : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 GNContent 对象。
        /// </summary>
        /// <param name="contentID">ContentID 属性的初始值。</param>
        /// <param name="cateID">CateID 属性的初始值。</param>
        /// <param name="title">Title 属性的初始值。</param>
        /// <param name="icon">Icon 属性的初始值。</param>
        /// <param name="isDeleted">IsDeleted 属性的初始值。</param>
        public static GNContent CreateGNContent(global::System.Guid contentID, string cateID, string title, global::System.Int32 icon, global::System.Boolean isDeleted)
        {
            GNContent gNContent = new GNContent();
            gNContent.ContentID = contentID;
            gNContent.CateID = cateID;
            gNContent.Title = title;
            gNContent.Icon = icon;
            gNContent.IsDeleted = isDeleted;
            return gNContent;
        }

        #endregion
        #region 基元属性

        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ContentID
        {
            get
            {
                return _ContentID;
            }
            set
            {
                this.ContentIDChanging(value);
                this.ReportPropertyChanging("ContentID");
                _ContentID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ContentID");
                this.ContentIDChanged();
            }
        }
        private global::System.Guid _ContentID;
        partial void ContentIDChanging(global::System.Guid value);
        partial void ContentIDChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string CateID
        {
            get
            {
                return _CateID;
            }
            set
            {
                this.CateIDChanging(value);
                this.ReportPropertyChanging("CateID");
                _CateID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CateID");
                this.CateIDChanged();
            }
        }
        private string _CateID;
        partial void CateIDChanging(string value);
        partial void CateIDChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                this.TitleChanging(value);
                this.ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
                this.TitleChanged();
            }
        }
        private string _Title;
        partial void TitleChanging(string value);
        partial void TitleChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ContentHtml
        {
            get
            {
                return _ContentHtml;
            }
            set
            {
                this.ContentHtmlChanging(value);
                this.ReportPropertyChanging("ContentHtml");
                _ContentHtml = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContentHtml");
                this.ContentHtmlChanged();
            }
        }
        private string _ContentHtml;
        partial void ContentHtmlChanging(string value);
        partial void ContentHtmlChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Keyword
        {
            get
            {
                return _Keyword;
            }
            set
            {
                this.KeywordChanging(value);
                this.ReportPropertyChanging("Keyword");
                _Keyword = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Keyword");
                this.KeywordChanged();
            }
        }
        private string _Keyword;
        partial void KeywordChanging(string value);
        partial void KeywordChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                this.IconChanging(value);
                this.ReportPropertyChanging("Icon");
                _Icon = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Icon");
                this.IconChanged();
            }
        }
        private global::System.Int32 _Icon;
        partial void IconChanging(global::System.Int32 value);
        partial void IconChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Images
        {
            get
            {
                return _Images;
            }
            set
            {
                this.ImagesChanging(value);
                this.ReportPropertyChanging("Images");
                _Images = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Images");
                this.ImagesChanged();
            }
        }
        private string _Images;
        partial void ImagesChanging(string value);
        partial void ImagesChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Tags
        {
            get
            {
                return _Tags;
            }
            set
            {
                this.TagsChanging(value);
                this.ReportPropertyChanging("Tags");
                _Tags = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Tags");
                this.TagsChanged();
            }
        }
        private string _Tags;
        partial void TagsChanging(string value);
        partial void TagsChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                this.IsDeletedChanging(value);
                this.ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDeleted");
                this.IsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void IsDeletedChanging(global::System.Boolean value);
        partial void IsDeletedChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TimeCreate
        {
            get
            {
                return _TimeCreate;
            }
            set
            {
                this.TimeCreateChanging(value);
                this.ReportPropertyChanging("TimeCreate");
                _TimeCreate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeCreate");
                this.TimeCreateChanged();
            }
        }
        private Nullable<global::System.DateTime> _TimeCreate;
        partial void TimeCreateChanging(Nullable<global::System.DateTime> value);
        partial void TimeCreateChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TimeEdit
        {
            get
            {
                return _TimeEdit;
            }
            set
            {
                this.TimeEditChanging(value);
                this.ReportPropertyChanging("TimeEdit");
                _TimeEdit = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeEdit");
                this.TimeEditChanged();
            }
        }
        private Nullable<global::System.DateTime> _TimeEdit;
        partial void TimeEditChanging(Nullable<global::System.DateTime> value);
        partial void TimeEditChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RemarkInt
        {
            get
            {
                return _RemarkInt;
            }
            set
            {
                this.RemarkIntChanging(value);
                this.ReportPropertyChanging("RemarkInt");
                _RemarkInt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RemarkInt");
                this.RemarkIntChanged();
            }
        }
        private Nullable<global::System.Int32> _RemarkInt;
        partial void RemarkIntChanging(Nullable<global::System.Int32> value);
        partial void RemarkIntChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string RemarkStr1
        {
            get
            {
                return _RemarkStr1;
            }
            set
            {
                this.RemarkStr1Changing(value);
                this.ReportPropertyChanging("RemarkStr1");
                _RemarkStr1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RemarkStr1");
                this.RemarkStr1Changed();
            }
        }
        private string _RemarkStr1;
        partial void RemarkStr1Changing(string value);
        partial void RemarkStr1Changed();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> RemarkTime1
        {
            get
            {
                return _RemarkTime1;
            }
            set
            {
                this.RemarkTime1Changing(value);
                this.ReportPropertyChanging("RemarkTime1");
                _RemarkTime1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RemarkTime1");
                this.RemarkTime1Changed();
            }
        }
        private Nullable<global::System.DateTime> _RemarkTime1;
        partial void RemarkTime1Changing(Nullable<global::System.DateTime> value);
        partial void RemarkTime1Changed();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Attachment
        {
            get
            {
                return _Attachment;
            }
            set
            {
                this.AttachmentChanging(value);
                this.ReportPropertyChanging("Attachment");
                _Attachment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Attachment");
                this.AttachmentChanged();
            }
        }
        private string _Attachment;
        partial void AttachmentChanging(string value);
        partial void AttachmentChanged();
    
        /// <summary>
        /// 没有元素架构信息。
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Pwd
        {
            get
            {
                return _Pwd;
            }
            set
            {
                this.PwdChanging(value);
                this.ReportPropertyChanging("Pwd");
                _Pwd = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Pwd");
                this.PwdChanged();
            }
        }
        private string _Pwd;
        partial void PwdChanging(string value);
        partial void PwdChanged();

        #endregion

    
    }
}
