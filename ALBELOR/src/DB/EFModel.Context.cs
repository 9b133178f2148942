/*
 * Entity Framework ObjectContext for the aclp2pEntities container, exposing the agents, messages
 * and tasks entity sets and helpers that queue new rows for them. The service layer creates one
 * per operation in a using block, adds an entity and then calls SaveChanges.
 */
namespace ALBELOR.DB
{
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;


    public class aclp2pEntities : ObjectContext
    {
        /// <summary>
        /// Runs once per AppDomain, before the first context is built, and hooks
        /// EdmSchemaResources.Resolve into resource resolution.
        /// </summary>
        static aclp2pEntities()
        {
            System.AppDomain.CurrentDomain.ResourceResolve += EdmSchemaResources.Resolve;
        }

        /// <summary>
        /// Uses the connection string named aclp2pEntities from configuration.
        /// </summary>
        public aclp2pEntities()
            : base("name=aclp2pEntities", "aclp2pEntities")
        {
            // With lazy loading on, navigation properties such as agent.messages fetch related
            // rows on first access.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public aclp2pEntities(string connectionString)
            : base(connectionString, "aclp2pEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public aclp2pEntities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "aclp2pEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

	    #region ObjectSet Properties

        public ObjectSet<agent> agents
        {
            get
            {
                // Each set is created on first use and cached for the life of this context
                // instance.
                if ((_agents == null))
                {

                    _agents = base.CreateObjectSet<agent>("agents");
                }
                return _agents;
            }
        }

        private ObjectSet<agent> _agents;

        public ObjectSet<message> messages
        {
            get
            {
                if ((_messages == null))
                {

                    _messages = base.CreateObjectSet<message>("messages");
                }
                return _messages;
            }
        }

        private ObjectSet<message> _messages;
        public ObjectSet<task> tasks
        {
            get
            {
                if ((_tasks == null))
                {

                    _tasks = base.CreateObjectSet<task>("tasks");
                }
                return _tasks;
            }
        }

        private ObjectSet<task> _tasks;

	    #endregion
        /// <summary>
        /// AddObject only marks the entity as added, and nothing reaches the database until
        /// SaveChanges. The set name given must match the container's entity set.
        /// </summary>
        public void AddToagents(agent agent)
        {
            base.AddObject("agents", agent);
        }
        public void AddTomessages(message message)
        {
            base.AddObject("messages", message);
        }
        public void AddTotasks(task task)
        {
            base.AddObject("tasks", task);
        }
    }
}
