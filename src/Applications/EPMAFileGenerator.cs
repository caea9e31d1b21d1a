using BPMAFileGenerator.Libraries;

namespace BPMAFileGenerator.Applications {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationLocatorByName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidationResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DimensionLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberListLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Validation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Formula))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationCopyInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationClass))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class LibraryLocator {
        
        private System.Guid sessionIDField;
        
        private int libraryIDField;
        
        private int perspectiveIDField;

        public System.Guid SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
        
        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }
        
        public int PerspectiveID {
            get {
                return this.perspectiveIDField;
            }
            set {
                this.perspectiveIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class LastModifiedInfo {
        
        private string usernameField;
        
        private System.DateTime modifiedTimeStampField;

        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public System.DateTime ModifiedTimeStamp {
            get {
                return this.modifiedTimeStampField;
            }
            set {
                this.modifiedTimeStampField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class ApplicationExportResult {
        
        private bool isFullExportField;
        
        private System.DateTime exportedTimeStampField;
        
        private System.DateTime referenceTimeStampField;
        
        private int referenceTransactionIDField;
        
        private byte[] applicationDataField;
        
        private double dataSizeField;
        
        private bool isDataCompressedField;

        public bool IsFullExport {
            get {
                return this.isFullExportField;
            }
            set {
                this.isFullExportField = value;
            }
        }
        
        public System.DateTime ExportedTimeStamp {
            get {
                return this.exportedTimeStampField;
            }
            set {
                this.exportedTimeStampField = value;
            }
        }
        
        public System.DateTime ReferenceTimeStamp {
            get {
                return this.referenceTimeStampField;
            }
            set {
                this.referenceTimeStampField = value;
            }
        }
        
        public int ReferenceTransactionID {
            get {
                return this.referenceTransactionIDField;
            }
            set {
                this.referenceTransactionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ApplicationData {
            get {
                return this.applicationDataField;
            }
            set {
                this.applicationDataField = value;
            }
        }
        
        public double DataSize {
            get {
                return this.dataSizeField;
            }
            set {
                this.dataSizeField = value;
            }
        }
        
        public bool IsDataCompressed {
            get {
                return this.isDataCompressedField;
            }
            set {
                this.isDataCompressedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class ApplicationExportOptions {
        
        private bool fullExportField;
        
        private bool isRedeploymentField;
        
        private int referenceTransactionIDField;
        
        private bool purgeTransactionHistoryOnSuccessField;

        public bool FullExport {
            get {
                return this.fullExportField;
            }
            set {
                this.fullExportField = value;
            }
        }
        
        public bool IsRedeployment {
            get {
                return this.isRedeploymentField;
            }
            set {
                this.isRedeploymentField = value;
            }
        }
        
        public int ReferenceTransactionID {
            get {
                return this.referenceTransactionIDField;
            }
            set {
                this.referenceTransactionIDField = value;
            }
        }
        
        public bool PurgeTransactionHistoryOnSuccess {
            get {
                return this.purgeTransactionHistoryOnSuccessField;
            }
            set {
                this.purgeTransactionHistoryOnSuccessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryResultSet))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class ResultSet {
        
        private int totalBatchesField;
        
        private int batchSizeField;
        
        private bool isLastBatchField;

        public int TotalBatches {
            get {
                return this.totalBatchesField;
            }
            set {
                this.totalBatchesField = value;
            }
        }
        
        public int BatchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }
        
        public bool IsLastBatch {
            get {
                return this.isLastBatchField;
            }
            set {
                this.isLastBatchField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class QueryResultSet : ResultSet {
        
        private int libraryIDField;
        
        private int dimensionIDField;
        
        private bool isMaximumCountExceededField;
        
        private int totalMemberCountField;
        
        private PropertyValue[] returnPropertiesField;
        
        private QueryMember[] membersField;
        
        private ServerJob jobField;

        public int LibraryID {
            get {
                return this.libraryIDField;
            }
            set {
                this.libraryIDField = value;
            }
        }
        
        public int DimensionID {
            get {
                return this.dimensionIDField;
            }
            set {
                this.dimensionIDField = value;
            }
        }
        
        public bool IsMaximumCountExceeded {
            get {
                return this.isMaximumCountExceededField;
            }
            set {
                this.isMaximumCountExceededField = value;
            }
        }
        
        public int TotalMemberCount {
            get {
                return this.totalMemberCountField;
            }
            set {
                this.totalMemberCountField = value;
            }
        }
        
        public PropertyValue[] ReturnProperties {
            get {
                return this.returnPropertiesField;
            }
            set {
                this.returnPropertiesField = value;
            }
        }
        
        public QueryMember[] Members {
            get {
                return this.membersField;
            }
            set {
                this.membersField = value;
            }
        }
        
        public ServerJob Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class PropertyValue {
        
        private string nameField;
        
        private string displayLabelField;
        
        private string[] allowedValuesField;
        
        private PropertyValueBase valueField;
        
        private string stringValueField;
        
        private PropertyOrigin originField;
        
        private bool isReadOnlyField;
        
        private bool isLockedField;
        
        private PropertyAction[] allowedActionsField;
        
        private Member sourceMemberField;
        
        private string sourceDescriptionField;
        
        private ReferenceInfo associatedDimensionField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string DisplayLabel {
            get {
                return this.displayLabelField;
            }
            set {
                this.displayLabelField = value;
            }
        }
        
        public string[] AllowedValues {
            get {
                return this.allowedValuesField;
            }
            set {
                this.allowedValuesField = value;
            }
        }
        
        public PropertyValueBase Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public string StringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
        
        public PropertyOrigin Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public bool IsReadOnly {
            get {
                return this.isReadOnlyField;
            }
            set {
                this.isReadOnlyField = value;
            }
        }
        
        public bool IsLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }
        
        public PropertyAction[] AllowedActions {
            get {
                return this.allowedActionsField;
            }
            set {
                this.allowedActionsField = value;
            }
        }
        
        public Member SourceMember {
            get {
                return this.sourceMemberField;
            }
            set {
                this.sourceMemberField = value;
            }
        }
        
        public string SourceDescription {
            get {
                return this.sourceDescriptionField;
            }
            set {
                this.sourceDescriptionField = value;
            }
        }
        
        public ReferenceInfo AssociatedDimension {
            get {
                return this.associatedDimensionField;
            }
            set {
                this.associatedDimensionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueString))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueMemberArray))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueBoolean))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueFloat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueInteger))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueStringEnumeration))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class PropertyValueBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyValueStringEnumeration))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class PropertyValueString : PropertyValueBase {
        
        private string valueField;

        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class PropertyValueStringEnumeration : PropertyValueString {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class PropertyValueMember : PropertyValueBase {
        
        private MemberLocator locatorField;
        
        private string nameField;

        public MemberLocator Locator {
            get {
                return this.locatorField;
            }
            set {
                this.locatorField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DimensionLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberListLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidationResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationClass))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Validation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Formula))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationCopyInfo))]
    public class ApplicationLocator : LibraryLocator {
        
        private int applicationIDField;

        public int ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationClass))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberLocator))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidationResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberListLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Validation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Formula))]
    public class DimensionLocator : ApplicationLocator {
        
        private int dimensionIDField;

        public int DimensionID {
            get {
                return this.dimensionIDField;
            }
            set {
                this.dimensionIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Formula))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Validation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidationResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberListLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationClass))]
    public class MemberLocator : DimensionLocator {
        
        private int memberIDField;
        
        private int parentIDField;

        public int MemberID {
            get {
                return this.memberIDField;
            }
            set {
                this.memberIDField = value;
            }
        }
        
        public int ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class ApplicationCopyInfo : ApplicationLocator {
        
        private string newNameField;
        
        private string newDescriptionField;
        
        private string newClassField;
        
        private string folderIDField;
        
        private string applicationTypeField;

        public string NewName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        public string NewDescription {
            get {
                return this.newDescriptionField;
            }
            set {
                this.newDescriptionField = value;
            }
        }
        
        public string NewClass {
            get {
                return this.newClassField;
            }
            set {
                this.newClassField = value;
            }
        }
        
        public string FolderID {
            get {
                return this.folderIDField;
            }
            set {
                this.folderIDField = value;
            }
        }
        
        public string ApplicationType {
            get {
                return this.applicationTypeField;
            }
            set {
                this.applicationTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    public class ValidationResult : MemberLocator {
        
        private int jobIDField;
        
        private uint errorsField;
        
        private uint warningsField;
        
        private ValidationResultType resultTypeField;
        
        private ValidationMessage[] messagesField;

        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        public uint Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        public uint Warnings {
            get {
                return this.warningsField;
            }
            set {
                this.warningsField = value;
            }
        }
        
        public ValidationResultType ResultType {
            get {
                return this.resultTypeField;
            }
            set {
                this.resultTypeField = value;
            }
        }
        
        public ValidationMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
    }
}
