/*
 * Entity classes for aclp2pModel: agent and message map to rows, with scalar properties that raise
 * change notifications and navigation properties resolved through the relationship manager. An
 * agent reaches the messages it sent through fk_messagefrom, those it received through
 * fk_messageto, and its tasks through fk_task. A message links back to both of its agents.
 * IsReference on the data contracts keeps shared objects as references, so the agent–message
 * cycles can be serialized over WCF.
 */
namespace ALBELOR.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="aclp2pModel", Name="agent")]
    public partial class agent : EntityObject
    {
        /// <summary>
        /// Factory that sets only the non-nullable scalars; AgentSkills stays null and no relations
        /// are set until they are assigned.
        /// </summary>
        public static agent Createagent(global::System.Guid idAgent, global::System.String agentName, global::System.DateTime agentTime)
        {
            agent agent = new agent();
            agent.idAgent = idAgent;
            agent.AgentName = agentName;
            agent.AgentTime = agentTime;
            return agent;
        }

        /// <summary>
        /// Entity key. Its setter skips all notifications when given the value it already holds,
        /// while the non-key setters below notify on every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid idAgent
        {
            get
            {
                return _idAgent;
            }
            set
            {
                if (_idAgent != value)
                {
                    // The order in each setter is hook, tracking notice, store, tracking notice,
                    // hook, so change tracking sees the old value before it is replaced.
                    OnidAgentChanging(value);
                    ReportPropertyChanging("idAgent");
                    _idAgent = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idAgent");
                    OnidAgentChanged();
                }
            }
        }
        private global::System.Guid _idAgent;
        /// <summary>
        /// Partial hooks that another part of this partial class may implement to react to a key
        /// change; with no implementation, calling them has no effect.
        /// </summary>
        partial void OnidAgentChanging(global::System.Guid value);
        partial void OnidAgentChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AgentName
        {
            get
            {
                return _AgentName;
            }
            set
            {
                OnAgentNameChanging(value);
                ReportPropertyChanging("AgentName");
                // false marks the string as non-nullable, so assigning null throws
                // ConstraintException, matching IsNullable=false on the attribute.
                _AgentName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AgentName");
                OnAgentNameChanged();
            }
        }
        private global::System.String _AgentName;
        partial void OnAgentNameChanging(global::System.String value);
        partial void OnAgentNameChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AgentSkills
        {
            get
            {
                return _AgentSkills;
            }
            set
            {
                OnAgentSkillsChanging(value);
                ReportPropertyChanging("AgentSkills");
                // true allows null, so an agent row may have no skills.
                _AgentSkills = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AgentSkills");
                OnAgentSkillsChanged();
            }
        }
        private global::System.String _AgentSkills;
        partial void OnAgentSkillsChanging(global::System.String value);
        partial void OnAgentSkillsChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime AgentTime
        {
            get
            {
                return _AgentTime;
            }
            set
            {
                OnAgentTimeChanging(value);
                ReportPropertyChanging("AgentTime");
                // Stored as given; AddAgent fills it with local time from DateTime.Now.
                _AgentTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AgentTime");
                OnAgentTimeChanged();
            }
        }
        private global::System.DateTime _AgentTime;
        partial void OnAgentTimeChanging(global::System.DateTime value);
        partial void OnAgentTimeChanged();

        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("aclp2pModel", "fk_messagefrom", "message")]
        public EntityCollection<message> messages
        {
            get
            {
                // Messages this agent sent: the message end of the fk_messagefrom relationship,
                // which the context may load lazily.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<message>("aclp2pModel.fk_messagefrom", "message");
            }
            set
            {
                // Null is ignored; a non-null collection initializes the relationship, which
                // serializers use when rebuilding the object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<message>("aclp2pModel.fk_messagefrom", "message", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("aclp2pModel", "fk_messageto", "message")]
        public EntityCollection<message> messages1
        {
            get
            {
                // Messages this agent received, through fk_messageto; same shape as messages, but
                // over the other foreign key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<message>("aclp2pModel.fk_messageto", "message");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<message>("aclp2pModel.fk_messageto", "message", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("aclp2pModel", "fk_task", "task")]
        public EntityCollection<task> tasks
        {
            get
            {
                // Tasks linked to this agent through fk_task.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<task>("aclp2pModel.fk_task", "task");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<task>("aclp2pModel.fk_task", "task", value);
                }
            }
        }

    }
    
   
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="aclp2pModel", Name="message")]
    public partial class message : EntityObject
    {
        /// <summary>
        /// Factory that sets all four non-nullable scalars; messageText is left null.
        /// </summary>
        public static message Createmessage(global::System.Guid idMessage, global::System.DateTime messageTime, global::System.Guid messageFrom, global::System.Guid messageTo)
        {
            message message = new message();
            message.idMessage = idMessage;
            message.MessageTime = messageTime;
            message.MessageFrom = messageFrom;
            message.MessageTo = messageTo;
            return message;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid idMessage
        {
            get
            {
                return _idMessage;
            }
            set
            {
                // Same equality guard as idAgent: reassigning the current key raises no
                // notifications.
                if (_idMessage != value)
                {
                    OnidMessageChanging(value);
                    ReportPropertyChanging("idMessage");
                    _idMessage = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idMessage");
                    OnidMessageChanged();
                }
            }
        }
        private global::System.Guid _idMessage;
        partial void OnidMessageChanging(global::System.Guid value);
        partial void OnidMessageChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime MessageTime
        {
            get
            {
                return _MessageTime;
            }
            set
            {
                OnMessageTimeChanging(value);
                ReportPropertyChanging("MessageTime");
                // AddMessage fills this with local time from DateTime.Now.
                _MessageTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MessageTime");
                OnMessageTimeChanged();
            }
        }
        private global::System.DateTime _MessageTime;
        partial void OnMessageTimeChanging(global::System.DateTime value);
        partial void OnMessageTimeChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MessageFrom
        {
            get
            {
                return _MessageFrom;
            }
            set
            {
                OnMessageFromChanging(value);
                ReportPropertyChanging("MessageFrom");
                // Holds the sender's Id; the agent navigation property follows the same
                // relationship, fk_messagefrom.
                _MessageFrom = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MessageFrom");
                OnMessageFromChanged();
            }
        }
        private global::System.Guid _MessageFrom;
        partial void OnMessageFromChanging(global::System.Guid value);
        partial void OnMessageFromChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MessageTo
        {
            get
            {
                return _MessageTo;
            }
            set
            {
                OnMessageToChanging(value);
                ReportPropertyChanging("MessageTo");
                // Holds the recipient's Id; agent1 follows the same relationship, fk_messageto.
                _MessageTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MessageTo");
                OnMessageToChanged();
            }
        }
        private global::System.Guid _MessageTo;
        partial void OnMessageToChanging(global::System.Guid value);
        partial void OnMessageToChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String messageText
        {
            get
            {
                return _messageText;
            }
            set
            {
                OnmessageTextChanging(value);
                ReportPropertyChanging("messageText");
                // Nullable text; AddMessage copies the Message body into it, and that body may be
                // null.
                _messageText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("messageText");
                OnmessageTextChanged();
            }
        }
        private global::System.String _messageText;
        partial void OnmessageTextChanging(global::System.String value);
        partial void OnmessageTextChanged();

        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("aclp2pModel", "fk_messagefrom", "agent")]
        public agent agent
        {
            get
            {
                // The sending agent: the Value of the fk_messagefrom reference, or null when no
                // agent is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_messagefrom", "agent").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_messagefrom", "agent").Value = value;
            }
        }

        /// <summary>
        /// The reference object itself, for loading the sender explicitly or setting the relation
        /// by key; BrowsableAttribute(false) hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<agent> agentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_messagefrom", "agent");
            }
            set
            {
                // Null is ignored here, as in the collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<agent>("aclp2pModel.fk_messagefrom", "agent", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("aclp2pModel", "fk_messageto", "agent")]
        public agent agent1
        {
            get
            {
                // The receiving agent: the Value of the fk_messageto reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_messageto", "agent").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_messageto", "agent").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<agent> agent1Reference
        {
            get
            {
                // The reference behind agent1, the recipient's counterpart to agentReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<agent>("aclp2pModel.fk_messageto", "agent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<agent>("aclp2pModel.fk_messageto", "agent", value);
                }
            }
        }
    }
    
}
