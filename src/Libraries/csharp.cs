using System.Xml.Serialization;

namespace BPMAFileGenerator.Libraries {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class Library {
        private int libraryIDField;

        private string nameField;

        private string descriptionField;

        private LibraryType libraryTypeField;

        private System.DateTime createDateField;

        private string userCreatedField;

        private bool isInactiveField;

        private bool isPrivateField;

        private bool isConnectedField;

        private bool isLoadedField;

        private bool isMasterField;

        private Application masterApplicationField;

        private int ancestorIDField;

        private int propertyDimensionIDField;

        private int memberClassDimensionIDField;

        private int dimensionClassDimensionIDField;

        private int applicationClassDimensionIDField;

        private int validationDimensionIDField;

        private int formulaDimensionIDField;

        private int exportsDimensionIDField;

        /// <remarks/>
        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public LibraryType LibraryType {
            get {
                return this.libraryTypeField;
            }
            set {
                this.libraryTypeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }

        /// <remarks/>
        public string UserCreated {
            get {
                return this.userCreatedField;
            }
            set {
                this.userCreatedField = value;
            }
        }

        /// <remarks/>
        public bool IsInactive {
            get {
                return this.isInactiveField;
            }
            set {
                this.isInactiveField = value;
            }
        }

        /// <remarks/>
        public bool IsPrivate {
            get {
                return this.isPrivateField;
            }
            set {
                this.isPrivateField = value;
            }
        }

        /// <remarks/>
        public bool IsConnected {
            get {
                return this.isConnectedField;
            }
            set {
                this.isConnectedField = value;
            }
        }

        /// <remarks/>
        public bool IsLoaded {
            get {
                return this.isLoadedField;
            }
            set {
                this.isLoadedField = value;
            }
        }

        /// <remarks/>
        public bool IsMaster {
            get {
                return this.isMasterField;
            }
            set {
                this.isMasterField = value;
            }
        }

        /// <remarks/>
        public Application MasterApplication {
            get {
                return this.masterApplicationField;
            }
            set {
                this.masterApplicationField = value;
            }
        }

        /// <remarks/>
        public int AncestorID {
            get {
                return this.ancestorIDField;
            }
            set {
                this.ancestorIDField = value;
            }
        }

        /// <remarks/>
        public int PropertyDimensionID {
            get {
                return this.propertyDimensionIDField;
            }
            set {
                this.propertyDimensionIDField = value;
            }
        }

        /// <remarks/>
        public int MemberClassDimensionID {
            get {
                return this.memberClassDimensionIDField;
            }
            set {
                this.memberClassDimensionIDField = value;
            }
        }

        /// <remarks/>
        public int DimensionClassDimensionID {
            get {
                return this.dimensionClassDimensionIDField;
            }
            set {
                this.dimensionClassDimensionIDField = value;
            }
        }

        /// <remarks/>
        public int ApplicationClassDimensionID {
            get {
                return this.applicationClassDimensionIDField;
            }
            set {
                this.applicationClassDimensionIDField = value;
            }
        }

        /// <remarks/>
        public int ValidationDimensionID {
            get {
                return this.validationDimensionIDField;
            }
            set {
                this.validationDimensionIDField = value;
            }
        }

        /// <remarks/>
        public int FormulaDimensionID {
            get {
                return this.formulaDimensionIDField;
            }
            set {
                this.formulaDimensionIDField = value;
            }
        }

        /// <remarks/>
        public int ExportsDimensionID {
            get {
                return this.exportsDimensionIDField;
            }
            set {
                this.exportsDimensionIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class Application {
        private int libraryIDField;

        private int applicationIDField;

        private int parentIDField;

        private Dimension[] dimensionsField;

        private string nameField;

        private string descriptionField;

        private string applicationClassField;

        private bool isMasterField;

        private System.DateTime lastDeployedTimestampField;

        private int lastDeployedTransactionIDField;

        private int firstDeployedTransactionIDField;

        private bool isModifiedSinceLastDeployField;

        /// <remarks/>
        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }

        /// <remarks/>
        public int ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }

        /// <remarks/>
        public int ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }

        /// <remarks/>
        public Dimension[] Dimensions {
            get {
                return this.dimensionsField;
            }
            set {
                this.dimensionsField = value;
            }
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string ApplicationClass {
            get {
                return this.applicationClassField;
            }
            set {
                this.applicationClassField = value;
            }
        }

        /// <remarks/>
        public bool IsMaster {
            get {
                return this.isMasterField;
            }
            set {
                this.isMasterField = value;
            }
        }

        /// <remarks/>
        public System.DateTime LastDeployedTimestamp {
            get {
                return this.lastDeployedTimestampField;
            }
            set {
                this.lastDeployedTimestampField = value;
            }
        }

        /// <remarks/>
        public int LastDeployedTransactionID {
            get {
                return this.lastDeployedTransactionIDField;
            }
            set {
                this.lastDeployedTransactionIDField = value;
            }
        }

        /// <remarks/>
        public int FirstDeployedTransactionID {
            get {
                return this.firstDeployedTransactionIDField;
            }
            set {
                this.firstDeployedTransactionIDField = value;
            }
        }

        /// <remarks/>
        public bool IsModifiedSinceLastDeploy {
            get {
                return this.isModifiedSinceLastDeployField;
            }
            set {
                this.isModifiedSinceLastDeployField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class Dimension {
        private int libraryIDField;

        private int dimensionIDField;

        private string nameField;

        private string descriptionField;

        private string dimensionClassField;

        private DimensionType dimensionTypeField;

        private bool isPrivateField;

        private Member rootField;

        private AllowedDimensionAction[] allowedActionsField;

        private DimensionState dimensionStateField;

        private int sourceDimensionIDField;

        /// <remarks/>
        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }

        /// <remarks/>
        public int DimensionID {
            get {
                return this.dimensionIDField;
            }
            set {
                this.dimensionIDField = value;
            }
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string DimensionClass {
            get {
                return this.dimensionClassField;
            }
            set {
                this.dimensionClassField = value;
            }
        }

        /// <remarks/>
        public DimensionType DimensionType {
            get {
                return this.dimensionTypeField;
            }
            set {
                this.dimensionTypeField = value;
            }
        }

        /// <remarks/>
        public bool IsPrivate {
            get {
                return this.isPrivateField;
            }
            set {
                this.isPrivateField = value;
            }
        }

        /// <remarks/>
        public Member Root {
            get {
                return this.rootField;
            }
            set {
                this.rootField = value;
            }
        }

        /// <remarks/>
        public AllowedDimensionAction[] AllowedActions {
            get {
                return this.allowedActionsField;
            }
            set {
                this.allowedActionsField = value;
            }
        }

        /// <remarks/>
        public DimensionState DimensionState {
            get {
                return this.dimensionStateField;
            }
            set {
                this.dimensionStateField = value;
            }
        }

        /// <remarks/>
        public int SourceDimensionID {
            get {
                return this.sourceDimensionIDField;
            }
            set {
                this.sourceDimensionIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class Member {
        private int libraryIDField;

        private int dimensionIDField;

        private int memberIDField;

        private int parentIDField;

        private string nameField;

        private string descriptionField;

        private string displayByStringField;

        private string defaultAliasField;

        private string memberClassField;

        private bool isBaseLevelField;

        private bool isReadOnlyField;

        private bool isPrimaryField;

        private int primaryChildCountField;

        private int primaryParentIDField;

        private int childCountField;

        private AllowedAction[] allowedActionsField;

        /// <remarks/>
        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }

        /// <remarks/>
        public int DimensionID {
            get {
                return this.dimensionIDField;
            }
            set {
                this.dimensionIDField = value;
            }
        }

        /// <remarks/>
        public int MemberID {
            get {
                return this.memberIDField;
            }
            set {
                this.memberIDField = value;
            }
        }

        /// <remarks/>
        public int ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string DisplayByString {
            get {
                return this.displayByStringField;
            }
            set {
                this.displayByStringField = value;
            }
        }

        /// <remarks/>
        public string DefaultAlias {
            get {
                return this.defaultAliasField;
            }
            set {
                this.defaultAliasField = value;
            }
        }

        /// <remarks/>
        public string MemberClass {
            get {
                return this.memberClassField;
            }
            set {
                this.memberClassField = value;
            }
        }

        /// <remarks/>
        public bool IsBaseLevel {
            get {
                return this.isBaseLevelField;
            }
            set {
                this.isBaseLevelField = value;
            }
        }

        /// <remarks/>
        public bool IsReadOnly {
            get {
                return this.isReadOnlyField;
            }
            set {
                this.isReadOnlyField = value;
            }
        }

        /// <remarks/>
        public bool IsPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                this.isPrimaryField = value;
            }
        }

        /// <remarks/>
        public int PrimaryChildCount {
            get {
                return this.primaryChildCountField;
            }
            set {
                this.primaryChildCountField = value;
            }
        }

        /// <remarks/>
        public int PrimaryParentID {
            get {
                return this.primaryParentIDField;
            }
            set {
                this.primaryParentIDField = value;
            }
        }

        /// <remarks/>
        public int ChildCount {
            get {
                return this.childCountField;
            }
            set {
                this.childCountField = value;
            }
        }

        /// <remarks/>
        public AllowedAction[] AllowedActions {
            get {
                return this.allowedActionsField;
            }
            set {
                this.allowedActionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://bpma.hyperion.com/datatypes")]
    public class PerspectiveCriteria {
        private bool showUnapprovedField;

        private System.DateTime effectiveDateField;

        private bool useCurrentDateField;

        /// <remarks/>
        public bool ShowUnapproved {
            get {
                return this.showUnapprovedField;
            }
            set {
                this.showUnapprovedField = value;
            }
        }

        /// <remarks/>
        public System.DateTime EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }

        /// <remarks/>
        public bool UseCurrentDate {
            get {
                return this.useCurrentDateField;
            }
            set {
                this.useCurrentDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/")]
    public class TransactionQueryResultRecord {
        private int transactionIDField;

        private int detailIDField;

        private TransactionAction1 actionField;

        private int applicationIDField;

        private string applicationNameField;

        private int classIDField;

        private System.DateTime createdDateTimeField;

        private string descriptionField;

        private int dimensionIDField;

        private string dimensionNameField;

        private string fromOriginField;

        private string fromValueField;

        private TransactionLevel1 levelField;

        private string memberDescriptionField;

        private int memberIDField;

        private string memberNameField;

        private int newMemberOrderField;

        private int newParentIDField;

        private int originalMemberOrderField;

        private int originalParentIDField;

        private int originatingDetailIDField;

        private int originatingIDField;

        private int propertyIDField;

        private string propertyNameField;

        private string toOriginField;

        private string toValueField;

        private string userNameField;

        private int libraryIDField;

        private string libraryNameField;

        private int requestIDField;

        /// <remarks/>
        public int TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }

        /// <remarks/>
        public int DetailID {
            get {
                return this.detailIDField;
            }
            set {
                this.detailIDField = value;
            }
        }

        /// <remarks/>
        public TransactionAction1 Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }

        /// <remarks/>
        public int ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }

        /// <remarks/>
        public string ApplicationName {
            get {
                return this.applicationNameField;
            }
            set {
                this.applicationNameField = value;
            }
        }

        /// <remarks/>
        public int ClassID {
            get {
                return this.classIDField;
            }
            set {
                this.classIDField = value;
            }
        }

        /// <remarks/>
        public System.DateTime CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public int DimensionID {
            get {
                return this.dimensionIDField;
            }
            set {
                this.dimensionIDField = value;
            }
        }

        /// <remarks/>
        public string DimensionName {
            get {
                return this.dimensionNameField;
            }
            set {
                this.dimensionNameField = value;
            }
        }

        /// <remarks/>
        public string FromOrigin {
            get {
                return this.fromOriginField;
            }
            set {
                this.fromOriginField = value;
            }
        }

        /// <remarks/>
        public string FromValue {
            get {
                return this.fromValueField;
            }
            set {
                this.fromValueField = value;
            }
        }

        /// <remarks/>
        public TransactionLevel1 Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }

        /// <remarks/>
        public string MemberDescription {
            get {
                return this.memberDescriptionField;
            }
            set {
                this.memberDescriptionField = value;
            }
        }

        /// <remarks/>
        public int MemberID {
            get {
                return this.memberIDField;
            }
            set {
                this.memberIDField = value;
            }
        }

        /// <remarks/>
        public string MemberName {
            get {
                return this.memberNameField;
            }
            set {
                this.memberNameField = value;
            }
        }

        /// <remarks/>
        public int NewMemberOrder {
            get {
                return this.newMemberOrderField;
            }
            set {
                this.newMemberOrderField = value;
            }
        }

        /// <remarks/>
        public int NewParentID {
            get {
                return this.newParentIDField;
            }
            set {
                this.newParentIDField = value;
            }
        }

        /// <remarks/>
        public int OriginalMemberOrder {
            get {
                return this.originalMemberOrderField;
            }
            set {
                this.originalMemberOrderField = value;
            }
        }

        /// <remarks/>
        public int OriginalParentID {
            get {
                return this.originalParentIDField;
            }
            set {
                this.originalParentIDField = value;
            }
        }

        /// <remarks/>
        public int OriginatingDetailID {
            get {
                return this.originatingDetailIDField;
            }
            set {
                this.originatingDetailIDField = value;
            }
        }

        /// <remarks/>
        public int OriginatingID {
            get {
                return this.originatingIDField;
            }
            set {
                this.originatingIDField = value;
            }
        }

        /// <remarks/>
        public int PropertyID {
            get {
                return this.propertyIDField;
            }
            set {
                this.propertyIDField = value;
            }
        }

        /// <remarks/>
        public string PropertyName {
            get {
                return this.propertyNameField;
            }
            set {
                this.propertyNameField = value;
            }
        }

        /// <remarks/>
        public string ToOrigin {
            get {
                return this.toOriginField;
            }
            set {
                this.toOriginField = value;
            }
        }

        /// <remarks/>
        public string ToValue {
            get {
                return this.toValueField;
            }
            set {
                this.toValueField = value;
            }
        }

        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }

        /// <remarks/>
        public string LibraryName {
            get {
                return this.libraryNameField;
            }
            set {
                this.libraryNameField = value;
            }
        }

        /// <remarks/>
        public int RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
    }
}
