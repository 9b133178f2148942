/*
 * Tests ALBELOR's Entity Framework model against the MySQL database. Each test runs a static
 * method inside ALBELOR's process with Programs.InProgram, so aclp2pEntities reads ALBELOR's
 * config. Scalar reads rows back over a plain MySqlConnection, bypassing Entity Framework, and
 * AgentPoolTests uses it too. One test stores an agent and then a message and reads both back. The
 * other checks that a message naming unknown agents is refused.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using ALBELOR.DB;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    public class DatabaseTests
    {
        private static agent NewAgent()
        {
            // A fresh Guid key means reruns never hit an existing primary key.
            return new agent { idAgent = Guid.NewGuid(), AgentName = "db-test", AgentSkills = "p2p", AgentTime = DateTime.Now };
        }

        private static message NewMessage(Guid from, Guid to)
        {
            return new message { idMessage = Guid.NewGuid(), MessageFrom = from, MessageTo = to, MessageTime = DateTime.Now, messageText = "hello" };
        }

        /// <summary>Plain SQL on the database that ALBELOR's connection string names.</summary>
        internal static object Scalar(string sql, string id)
        {
            // ProviderConnectionString takes the MySQL part out of the entity connection string,
            // so the query runs on the same database as the model.
            string store = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["aclp2pEntities"].ConnectionString).ProviderConnectionString;
            using (MySqlConnection connection = new MySqlConnection(store))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", id);
                return command.ExecuteScalar();
            }
        }

        static object StoreAgentAndMessage()
        {
            agent a = NewAgent();
            // The message is both from and to the new agent, so it satisfies both foreign keys,
            // and the second query checks that MessageFrom equals MessageTo.
            message m = NewMessage(a.idAgent, a.idAgent);
            using (aclp2pEntities p = new aclp2pEntities())
            {
                p.AddToagents(a);
                // The agent is saved in its own context before the message is added, so the
                // message insert finds the agent row it refers to.
                p.SaveChanges();
            }
            using (aclp2pEntities p = new aclp2pEntities())
            {
                p.AddTomessages(m);
                p.SaveChanges();
            }
            return new[]
            {
                Scalar("SELECT AgentName FROM agent WHERE idAgent = @id", a.idAgent.ToString()),
                Scalar("SELECT messageText FROM message WHERE idMessage = @id AND MessageFrom = MessageTo", m.idMessage.ToString())
            };
        }

        [Fact]
        public void AgentsAndMessagesAreStoredAsAddAgentAndAddMessageStoreThem()
        {
            object[] read = (object[])Programs.InProgram("ALBELOR", "ALBELOR.exe", GetType(), "StoreAgentAndMessage");
            Assert.Equal(new object[] { "db-test", "hello" }, read);
        }

        static object StoreMessageFromUnknownAgent()
        {
            using (aclp2pEntities p = new aclp2pEntities())
            {
                // Both ends are fresh Guids, so neither names a stored agent.
                p.AddTomessages(NewMessage(Guid.NewGuid(), Guid.NewGuid()));
                try
                {
                    p.SaveChanges();
                    return "stored";
                }
                catch (UpdateException e)
                {
                    // SaveChanges wraps the database error in an UpdateException; the inner
                    // message carries MySQL's text naming the constraint.
                    return e.InnerException.Message;
                }
            }
        }

        [Fact]
        public void AMessageFromAnUnknownAgentIsRefusedByTheForeignKey()
        {
            string error = (string)Programs.InProgram("ALBELOR", "ALBELOR.exe", GetType(), "StoreMessageFromUnknownAgent");
            Assert.Contains("foreign key constraint fails", error);
            // "fk_message" matches either fk_messagefrom or fk_messageto, whichever one the
            // database reports first.
            Assert.Contains("fk_message", error);
        }
    }
}
