namespace BPMAFileGenerator.Jobs {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobInformation {
        
        private int jobIDField;
        
        private string descriptionField;
        
        private string jobTypeField;
        
        private int progressField;
        
        private JobStatus jobStatusField;
        
        private bool hiddenField;
        
        private System.Guid sessionIDField;
        
        private string userNameField;
        
        private string serverNameField;
        
        private string processIdentificationField;
        
        private int threadIDField;
        
        private System.DateTime submittedTimeField;
        
        private System.DateTime startedTimeField;
        
        private System.DateTime lastUpdatedTimeField;
        
        private string summaryField;
        
        private JobAttachment[] jobAttachmentsField;
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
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
        public string JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        /// <remarks/>
        public int Progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }
        
        /// <remarks/>
        public JobStatus JobStatus {
            get {
                return this.jobStatusField;
            }
            set {
                this.jobStatusField = value;
            }
        }
        
        /// <remarks/>
        public bool Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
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
        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProcessIdentification {
            get {
                return this.processIdentificationField;
            }
            set {
                this.processIdentificationField = value;
            }
        }
        
        /// <remarks/>
        public int ThreadID {
            get {
                return this.threadIDField;
            }
            set {
                this.threadIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SubmittedTime {
            get {
                return this.submittedTimeField;
            }
            set {
                this.submittedTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartedTime {
            get {
                return this.startedTimeField;
            }
            set {
                this.startedTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastUpdatedTime {
            get {
                return this.lastUpdatedTimeField;
            }
            set {
                this.lastUpdatedTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        
        /// <remarks/>
        public JobAttachment[] JobAttachments {
            get {
                return this.jobAttachmentsField;
            }
            set {
                this.jobAttachmentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobAttachment {
        
        private int attachmentIDField;
        
        private string attachmentNameField;
        
        private AttachmentType attachmentTypeField;
        
        private string viewerTypeField;
        
        private int[] batchSequenceIDsField;
        
        /// <remarks/>
        public int AttachmentID {
            get {
                return this.attachmentIDField;
            }
            set {
                this.attachmentIDField = value;
            }
        }
        
        /// <remarks/>
        public string AttachmentName {
            get {
                return this.attachmentNameField;
            }
            set {
                this.attachmentNameField = value;
            }
        }
        
        /// <remarks/>
        public AttachmentType AttachmentType {
            get {
                return this.attachmentTypeField;
            }
            set {
                this.attachmentTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ViewerType {
            get {
                return this.viewerTypeField;
            }
            set {
                this.viewerTypeField = value;
            }
        }
        
        /// <remarks/>
        public int[] BatchSequenceIDs {
            get {
                return this.batchSequenceIDsField;
            }
            set {
                this.batchSequenceIDsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobsData {
        
        private JobInformation[] jobsField;
        
        private long totalRecordCountField;
        
        /// <remarks/>
        public JobInformation[] Jobs {
            get {
                return this.jobsField;
            }
            set {
                this.jobsField = value;
            }
        }
        
        /// <remarks/>
        public long TotalRecordCount {
            get {
                return this.totalRecordCountField;
            }
            set {
                this.totalRecordCountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobFilter {
        
        private int jobIDField;
        
        private string[] jobTypeField;
        
        private JobStatus[] jobStatusField;
        
        private string userIdentificationField;
        
        private System.DateTime fromSubmittedTimeField;
        
        private System.DateTime toSubmittedTimeField;
        
        private long startRecordNumberField;
        
        private long totalRecordsField;
        
        private bool otherUsersField;
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        /// <remarks/>
        public string[] JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        /// <remarks/>
        public JobStatus[] JobStatus {
            get {
                return this.jobStatusField;
            }
            set {
                this.jobStatusField = value;
            }
        }
        
        /// <remarks/>
        public string UserIdentification {
            get {
                return this.userIdentificationField;
            }
            set {
                this.userIdentificationField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FromSubmittedTime {
            get {
                return this.fromSubmittedTimeField;
            }
            set {
                this.fromSubmittedTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ToSubmittedTime {
            get {
                return this.toSubmittedTimeField;
            }
            set {
                this.toSubmittedTimeField = value;
            }
        }
        
        /// <remarks/>
        public long StartRecordNumber {
            get {
                return this.startRecordNumberField;
            }
            set {
                this.startRecordNumberField = value;
            }
        }
        
        /// <remarks/>
        public long TotalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        /// <remarks/>
        public bool OtherUsers {
            get {
                return this.otherUsersField;
            }
            set {
                this.otherUsersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobAttachmentBatchLocator {
        
        private System.Guid sessionIDField;
        
        private int jobIDField;
        
        private int attachmentIDField;
        
        private int batchSequenceIDField;
        
        /// <remarks/>
        public System.Guid SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        /// <remarks/>
        public int AttachmentID {
            get {
                return this.attachmentIDField;
            }
            set {
                this.attachmentIDField = value;
            }
        }
        
        /// <remarks/>
        public int BatchSequenceID {
            get {
                return this.batchSequenceIDField;
            }
            set {
                this.batchSequenceIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bpma.hyperion.com/datatypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobAttachmentUpdate {
        
        private int jobIDField;
        
        private string attachmentNameField;
        
        private AttachmentType attachmentTypeField;
        
        private string viewerTypeField;
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        /// <remarks/>
        public string AttachmentName {
            get {
                return this.attachmentNameField;
            }
            set {
                this.attachmentNameField = value;
            }
        }
        
        /// <remarks/>
        public AttachmentType AttachmentType {
            get {
                return this.attachmentTypeField;
            }
            set {
                this.attachmentTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ViewerType {
            get {
                return this.viewerTypeField;
            }
            set {
                this.viewerTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void SumbitNewJobCompletedEventHandler(object sender, SumbitNewJobCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetJobStatusCompletedEventHandler(object sender, GetJobStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void AddJobAttachmentCompletedEventHandler(object sender, AddJobAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetJobBatchAttachmentCompletedEventHandler(object sender, GetJobBatchAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void EnumJobsCompletedEventHandler(object sender, EnumJobsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetJobInformationCompletedEventHandler(object sender, GetJobInformationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void WaitForJobStatusCompletedEventHandler(object sender, WaitForJobStatusCompletedEventArgs e);
}
