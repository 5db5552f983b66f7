using System.Net.Http.Headers;

namespace MelonRuntime.Domain.Core.Library.Web;

/// <summary>
/// Represents an HTTP request response.
/// </summary>
public class HttpRequestResponse
{
    /// <summary>
    /// Gets or sets the response headers.
    /// </summary>
    public HttpResponseHeaders? Headers { get; set; }

    /// <summary>
    /// Gets or sets the response body.
    /// </summary>
    public string? Body { get; set; }

    /// <summary>
    /// Gets or sets the HTTP status code.
    /// </summary>
    public int? StatusCode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the request was successful.
    /// </summary>
    public bool? Ok { get; set; }

    /// <summary>
    /// Gets or sets the latency of the request.
    /// </summary>
    public float? Latency { get; set; }
}
