/*
 * Public class with no members, fields or behaviour. Only YamlDotNet namespaces are imported.
 */
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace Atlas.DocumentSubSystem;

public class FormUtilties
{
    
}
