// Stand-in for StrawberryShake.GraphQLClientException (StrawberryShake isn't served here): thrown by
// the generated result factories when an entity a result names is missing from the store.
namespace StrawberryShake
{
    public class GraphQLClientException : Exception
    {
        public GraphQLClientException()
            : base("The result names an entity the entity store does not hold.")
        {
        }
    }
}
