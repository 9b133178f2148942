/*
 * Entity Framework entity for the task type of the aclp2pModel model: a Guid key, a required time
 * and status, an optional Taskcol string and an optional agent Guid, plus a navigation to a
 * related agent through the fk_task association. Each scalar setter wraps its assignment in
 * ReportPropertyChanging and ReportPropertyChanged so the EntityObject change tracking records the
 * edit. Each scalar setter also passes the value through StructuralObject.SetValidValue, which
 * enforces nullability for strings. Relationship properties go through the RelationshipManager
 * instead of a field. Createtask builds an instance with the three non-nullable values set.
 */
namespace ALBELOR.DB {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="aclp2pModel", Name="task")]
    public class task : EntityObject {
        /// <summary>
        /// Backing fields for the scalar properties; writing them directly skips the change reports
        /// the setters raise.
        /// </summary>
        private System.Guid _idTask;
        private System.DateTime _TaskTime;
        private string _TaskStatus;
        private string _Taskcol;
        private Nullable<System.Guid> _TaskAgent;

        /// <summary>
        /// Create a new task object.
        /// </summary>
        /// <param name="idTask">Initial value of the idTask property.</param>
        /// <param name="taskTime">Initial value of the TaskTime property.</param>
        /// <param name="taskStatus">Initial value of the TaskStatus property.</param>
        public static task Createtask(global::System.Guid idTask, global::System.DateTime taskTime, global::System.String taskStatus) {
            // Taskcol and TaskAgent stay null, which their nullable mappings allow.
            task task = new task();
            task.idTask = idTask;
            task.TaskTime = taskTime;
            task.TaskStatus = taskStatus;
            return task;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid idTask {
            get {
                return _idTask;
            }
            set {
                // Only the key setter skips equal values, so reassigning the same Guid raises no
                // change events; the other setters report even unchanged values.
                if (_idTask != value) {
                    this.ReportPropertyChanging("idTask");
                    _idTask = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("idTask");
                }
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime TaskTime {
            get {
                return _TaskTime;
            }
            set {
                this.ReportPropertyChanging("TaskTime");
                _TaskTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TaskTime");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TaskStatus {
            get {
                return _TaskStatus;
            }
            set {
                this.ReportPropertyChanging("TaskStatus");
                // Passing false rejects null, so setting a null status throws instead of storing
                // it.
                _TaskStatus = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TaskStatus");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Taskcol {
            get {
                return _Taskcol;
            }
            set {
                this.ReportPropertyChanging("Taskcol");
                // Passing true permits null, matching IsNullable=true on this property's mapping.
                _Taskcol = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Taskcol");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> TaskAgent {
            get {
                return _TaskAgent;
            }
            set {
                this.ReportPropertyChanging("TaskAgent");
                _TaskAgent = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TaskAgent");
            }
        }
        
        /// <summary>
        /// Excluded from XML and SOAP serialization but still a data member, so only the
        /// DataContract serializer carries the related agent.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("aclp2pModel", "fk_task", "agent")]
        public agent agent {
            get {
                // Looks up the single agent end of fk_task on every access; Value is null when no
                // agent is attached to the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_task", "agent").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_task", "agent").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<agent> agentReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_task", "agent");
            }
            set {
                // A null assignment is ignored, leaving the existing reference in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<agent>("aclp2pModel.fk_task", "agent", value);
                }
            }
        }
    }
}
