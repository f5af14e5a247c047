/*
 * Defines an asynchronous callback that takes any request object and returns a JsonElement.
 */
using System.Text.Json;
using System.Threading.Tasks;

namespace Atlas.Desktop.Settings;

public delegate Task<JsonElement> LocalApi(object request);
