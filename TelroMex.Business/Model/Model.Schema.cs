using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using TelroMex.Business.Model;

// Attribute mapping of the model: EF4 loads the entity classes of this assembly only when it is
// marked as a schema, and each association the classes navigate needs its relationship here. The
// last argument marks them as foreign key associations (the ID_* properties of the dependents).
[assembly: EdmSchema]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_BlogCategory_Blog",
    "Blog", RelationshipMultiplicity.ZeroOrOne, typeof(Blog), "BlogCategory", RelationshipMultiplicity.Many, typeof(BlogCategory), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_BlogPost_Blog",
    "Blog", RelationshipMultiplicity.ZeroOrOne, typeof(Blog), "BlogPost", RelationshipMultiplicity.Many, typeof(BlogPost), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_BlogComment_BlogPost",
    "BlogPost", RelationshipMultiplicity.ZeroOrOne, typeof(BlogPost), "BlogComment", RelationshipMultiplicity.Many, typeof(BlogComment), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_ContentColumn_ContentTable",
    "ContentTable", RelationshipMultiplicity.One, typeof(ContentTable), "ContentColumn", RelationshipMultiplicity.Many, typeof(ContentColumn), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_ContentColumn_ContentType",
    "ContentType", RelationshipMultiplicity.One, typeof(ContentType), "ContentColumn", RelationshipMultiplicity.Many, typeof(ContentColumn), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_ContentRow_ContentTable",
    "ContentTable", RelationshipMultiplicity.One, typeof(ContentTable), "ContentRow", RelationshipMultiplicity.Many, typeof(ContentRow), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_ContentTable_ContentDatabase",
    "ContentDatabase", RelationshipMultiplicity.One, typeof(ContentDatabase), "ContentTable", RelationshipMultiplicity.Many, typeof(ContentTable), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_ContentValue_ContentColumn",
    "ContentColumn", RelationshipMultiplicity.One, typeof(ContentColumn), "ContentValue", RelationshipMultiplicity.Many, typeof(ContentValue), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_ContentValue_ContentRow",
    "ContentRow", RelationshipMultiplicity.One, typeof(ContentRow), "ContentValue", RelationshipMultiplicity.Many, typeof(ContentValue), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_QuickLink_QuickLinks",
    "QuickLinks", RelationshipMultiplicity.ZeroOrOne, typeof(QuickLinks), "QuickLink", RelationshipMultiplicity.Many, typeof(QuickLink), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_SiteMapNode_SiteMapNode",
    "SiteMapNode", RelationshipMultiplicity.ZeroOrOne, typeof(SiteMapNode), "SiteMapNode1", RelationshipMultiplicity.Many, typeof(SiteMapNode), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_UserInGroup_Group",
    "Group", RelationshipMultiplicity.ZeroOrOne, typeof(Group), "UserInGroup", RelationshipMultiplicity.Many, typeof(UserInGroup), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_UserInGroup_User",
    "User", RelationshipMultiplicity.ZeroOrOne, typeof(User), "UserInGroup", RelationshipMultiplicity.Many, typeof(UserInGroup), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_UserProperties_UserPropertiesGroup",
    "UserPropertiesGroup", RelationshipMultiplicity.ZeroOrOne, typeof(UserPropertiesGroup), "UserProperties", RelationshipMultiplicity.Many, typeof(UserProperties), true)]
[assembly: EdmRelationship("TelroMex.Business.Model", "FK_UserSession_User",
    "User", RelationshipMultiplicity.ZeroOrOne, typeof(User), "UserSession", RelationshipMultiplicity.Many, typeof(UserSession), true)]
