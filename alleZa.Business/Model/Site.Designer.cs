using System;

namespace alleZa.Business.Model
{
	#region Entités
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="Site")]
	public partial class Site : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Méthodes Factory
	
		/// <summary>
		/// Create a new Site object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="generateMeta">Initial value of the GenerateMeta property.</param>
		public static Site CreateSite(global::System.Int32 id, global::System.Boolean generateMeta)
		{
			Site site = new Site();
			site.ID = id;
			site.GenerateMeta = generateMeta;
			return site;
		}

		#endregion
		#region Propriétés scalaires
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				if (_ID != value)
				{
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		private global::System.Int32 _ID;
		partial void OnIDChanging(global::System.Int32 value);
		partial void OnIDChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Title
		{
			get
			{
				return _Title;
			}
			set
			{
				OnTitleChanging(value);
				ReportPropertyChanging("Title");
				_Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Title");
				OnTitleChanged();
			}
		}
		private global::System.String _Title;
		partial void OnTitleChanging(global::System.String value);
		partial void OnTitleChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Boolean GenerateMeta
		{
			get
			{
				return _GenerateMeta;
			}
			set
			{
				OnGenerateMetaChanging(value);
				ReportPropertyChanging("GenerateMeta");
				_GenerateMeta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("GenerateMeta");
				OnGenerateMetaChanged();
			}
		}
		private global::System.Boolean _GenerateMeta;
		partial void OnGenerateMetaChanging(global::System.Boolean value);
		partial void OnGenerateMetaChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				OnDescriptionChanging(value);
				ReportPropertyChanging("Description");
				_Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Description");
				OnDescriptionChanged();
			}
		}
		private global::System.String _Description;
		partial void OnDescriptionChanging(global::System.String value);
		partial void OnDescriptionChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Keywords
		{
			get
			{
				return _Keywords;
			}
			set
			{
				OnKeywordsChanging(value);
				ReportPropertyChanging("Keywords");
				_Keywords = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Keywords");
				OnKeywordsChanged();
			}
		}
		private global::System.String _Keywords;
		partial void OnKeywordsChanging(global::System.String value);
		partial void OnKeywordsChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> ReVisit
		{
			get
			{
				return _ReVisit;
			}
			set
			{
				OnReVisitChanging(value);
				ReportPropertyChanging("ReVisit");
				_ReVisit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ReVisit");
				OnReVisitChanged();
			}
		}
		private Nullable<global::System.Int32> _ReVisit;
		partial void OnReVisitChanging(Nullable<global::System.Int32> value);
		partial void OnReVisitChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String RobotToDo
		{
			get
			{
				return _RobotToDo;
			}
			set
			{
				OnRobotToDoChanging(value);
				ReportPropertyChanging("RobotToDo");
				_RobotToDo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("RobotToDo");
				OnRobotToDoChanged();
			}
		}
		private global::System.String _RobotToDo;
		partial void OnRobotToDoChanging(global::System.String value);
		partial void OnRobotToDoChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Author
		{
			get
			{
				return _Author;
			}
			set
			{
				OnAuthorChanging(value);
				ReportPropertyChanging("Author");
				_Author = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Author");
				OnAuthorChanged();
			}
		}
		private global::System.String _Author;
		partial void OnAuthorChanging(global::System.String value);
		partial void OnAuthorChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Copyrights
		{
			get
			{
				return _Copyrights;
			}
			set
			{
				OnCopyrightsChanging(value);
				ReportPropertyChanging("Copyrights");
				_Copyrights = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Copyrights");
				OnCopyrightsChanged();
			}
		}
		private global::System.String _Copyrights;
		partial void OnCopyrightsChanging(global::System.String value);
		partial void OnCopyrightsChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String WelcomePagePath
		{
			get
			{
				return _WelcomePagePath;
			}
			set
			{
				OnWelcomePagePathChanging(value);
				ReportPropertyChanging("WelcomePagePath");
				_WelcomePagePath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("WelcomePagePath");
				OnWelcomePagePathChanged();
			}
		}
		private global::System.String _WelcomePagePath;
		partial void OnWelcomePagePathChanging(global::System.String value);
		partial void OnWelcomePagePathChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String EmailSmtpHost
		{
			get
			{
				return _EmailSmtpHost;
			}
			set
			{
				OnEmailSmtpHostChanging(value);
				ReportPropertyChanging("EmailSmtpHost");
				_EmailSmtpHost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("EmailSmtpHost");
				OnEmailSmtpHostChanged();
			}
		}
		private global::System.String _EmailSmtpHost;
		partial void OnEmailSmtpHostChanging(global::System.String value);
		partial void OnEmailSmtpHostChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String EmailSmtpFrom
		{
			get
			{
				return _EmailSmtpFrom;
			}
			set
			{
				OnEmailSmtpFromChanging(value);
				ReportPropertyChanging("EmailSmtpFrom");
				_EmailSmtpFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("EmailSmtpFrom");
				OnEmailSmtpFromChanged();
			}
		}
		private global::System.String _EmailSmtpFrom;
		partial void OnEmailSmtpFromChanging(global::System.String value);
		partial void OnEmailSmtpFromChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String EmailSmtpUsername
		{
			get
			{
				return _EmailSmtpUsername;
			}
			set
			{
				OnEmailSmtpUsernameChanging(value);
				ReportPropertyChanging("EmailSmtpUsername");
				_EmailSmtpUsername = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("EmailSmtpUsername");
				OnEmailSmtpUsernameChanged();
			}
		}
		private global::System.String _EmailSmtpUsername;
		partial void OnEmailSmtpUsernameChanging(global::System.String value);
		partial void OnEmailSmtpUsernameChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String EmailSmtpPassword
		{
			get
			{
				return _EmailSmtpPassword;
			}
			set
			{
				OnEmailSmtpPasswordChanging(value);
				ReportPropertyChanging("EmailSmtpPassword");
				_EmailSmtpPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("EmailSmtpPassword");
				OnEmailSmtpPasswordChanged();
			}
		}
		private global::System.String _EmailSmtpPassword;
		partial void OnEmailSmtpPasswordChanging(global::System.String value);
		partial void OnEmailSmtpPasswordChanged();

		#endregion

	
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="SiteMapNode")]
	public partial class SiteMapNode : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Méthodes Factory
	
		/// <summary>
		/// Create a new SiteMapNode object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		public static SiteMapNode CreateSiteMapNode(global::System.Int32 id)
		{
			SiteMapNode sitemapnode = new SiteMapNode();
			sitemapnode.ID = id;
			return sitemapnode;
		}

		#endregion
		#region Propriétés scalaires
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				if (_ID != value)
				{
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		private global::System.Int32 _ID;
		partial void OnIDChanging(global::System.Int32 value);
		partial void OnIDChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> ID_SiteMapNode
		{
			get
			{
				return _ID_SiteMapNode;
			}
			set
			{
				OnID_SiteMapNodeChanging(value);
				ReportPropertyChanging("ID_SiteMapNode");
				_ID_SiteMapNode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ID_SiteMapNode");
				OnID_SiteMapNodeChanged();
			}
		}
		private Nullable<global::System.Int32> _ID_SiteMapNode;
		partial void OnID_SiteMapNodeChanging(Nullable<global::System.Int32> value);
		partial void OnID_SiteMapNodeChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Title
		{
			get
			{
				return _Title;
			}
			set
			{
				OnTitleChanging(value);
				ReportPropertyChanging("Title");
				_Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Title");
				OnTitleChanged();
			}
		}
		private global::System.String _Title;
		partial void OnTitleChanging(global::System.String value);
		partial void OnTitleChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Url
		{
			get
			{
				return _Url;
			}
			set
			{
				OnUrlChanging(value);
				ReportPropertyChanging("Url");
				_Url = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Url");
				OnUrlChanged();
			}
		}
		private global::System.String _Url;
		partial void OnUrlChanging(global::System.String value);
		partial void OnUrlChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				OnDescriptionChanging(value);
				ReportPropertyChanging("Description");
				_Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Description");
				OnDescriptionChanged();
			}
		}
		private global::System.String _Description;
		partial void OnDescriptionChanging(global::System.String value);
		partial void OnDescriptionChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Target
		{
			get
			{
				return _Target;
			}
			set
			{
				OnTargetChanging(value);
				ReportPropertyChanging("Target");
				_Target = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Target");
				OnTargetChanged();
			}
		}
		private global::System.String _Target;
		partial void OnTargetChanging(global::System.String value);
		partial void OnTargetChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String ImageUrl
		{
			get
			{
				return _ImageUrl;
			}
			set
			{
				OnImageUrlChanging(value);
				ReportPropertyChanging("ImageUrl");
				_ImageUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ImageUrl");
				OnImageUrlChanged();
			}
		}
		private global::System.String _ImageUrl;
		partial void OnImageUrlChanging(global::System.String value);
		partial void OnImageUrlChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Int32> Ordering
		{
			get
			{
				return _Ordering;
			}
			set
			{
				OnOrderingChanging(value);
				ReportPropertyChanging("Ordering");
				_Ordering = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Ordering");
				OnOrderingChanged();
			}
		}
		private Nullable<global::System.Int32> _Ordering;
		partial void OnOrderingChanging(Nullable<global::System.Int32> value);
		partial void OnOrderingChanged();

		#endregion

		#region Propriétés de navigation
	
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_SiteMapNode_SiteMapNode", "SiteMapNode1")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<SiteMapNode> SiteMapNode1
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SiteMapNode>("alleZa.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode1");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SiteMapNode>("alleZa.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode1", value);
				}
			}
		}
	
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_SiteMapNode_SiteMapNode", "SiteMapNode")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public SiteMapNode SiteMapNode2
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteMapNode>("alleZa.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteMapNode>("alleZa.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<SiteMapNode> SiteMapNode2Reference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteMapNode>("alleZa.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SiteMapNode>("alleZa.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode", value);
				}
			}
		}

		#endregion

	
	}
	#endregion

}
