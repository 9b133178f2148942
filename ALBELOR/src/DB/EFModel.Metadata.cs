/*
 * Declares the aclp2pModel relationships for the entity classes: fk_messagefrom and fk_messageto
 * each link one agent to many messages, and fk_task links an optional agent to many tasks. Resolve
 * has the signature of an AppDomain.AssemblyResolve handler, and it answers schema resource
 * lookups with the EntityFramework assembly.
 */
using System;
using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using System.Reflection;

[assembly: EdmSchema]
[assembly: EdmRelationship("aclp2pModel", "fk_messagefrom", "agent", RelationshipMultiplicity.One, typeof(ALBELOR.DB.agent), "message", RelationshipMultiplicity.Many, typeof(ALBELOR.DB.message), true)]
[assembly: EdmRelationship("aclp2pModel", "fk_messageto", "agent", RelationshipMultiplicity.One, typeof(ALBELOR.DB.agent), "message", RelationshipMultiplicity.Many, typeof(ALBELOR.DB.message), true)]
[assembly: EdmRelationship("aclp2pModel", "fk_task", "agent", RelationshipMultiplicity.ZeroOrOne, typeof(ALBELOR.DB.agent), "task", RelationshipMultiplicity.Many, typeof(ALBELOR.DB.task), true)]

namespace ALBELOR.DB
{
    /// <summary>
    /// Mono's System.Data.Entity lacks its own schema resources (System.Data.Resources.*.xsd);
    /// the EntityFramework 6 assembly carries the same files under the same names.
    /// </summary>
    static class EdmSchemaResources
    {
        public static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            // Returning null for every other name leaves that load to the runtime's other
            // resolution, so only schema resource names are redirected.
            if (!args.Name.StartsWith("System.Data.Resources."))
                return null;
            return Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        }
    }
}
