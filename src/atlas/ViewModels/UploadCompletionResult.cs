/*
 * Holds the outcome of a finished upload as an immutable value: status, message, id, storage path
 * and names, upload time and two hash strings.
 */
namespace atlas.ViewModels
{
    using atlas;
    using atlas.ViewModels;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Options;
    using System;
    using System.Collections.Immutable;
    using System.ComponentModel.DataAnnotations;
    using System.IdentityModel.Tokens.Jwt;
    using System.IO.Compression;
    using System.Security.Claims;
    using System.Text.Json;
    using Env = System.Environment;





    /// <summary>
    /// Being a record struct, instances compare by value across all nine properties; a default
    /// instance leaves every string null and UploadDate at DateTime.MinValue.
    /// </summary>
    public record struct UploadCompletionResult
    {
        /// <summary>
        /// Init-only, so values are set at construction; a with-expression yields a changed copy.
        /// </summary>
        public string Status { get; init; }
        public string Message { get; init; }
        public string Id { get; init; }

        public string FullPath { get; init; }
        public string TrustedDisplayName { get; init; }
        public string TrustedStorageName { get; init; }
        public DateTime UploadDate { get; init; }

        public string FileHash { get; init; }
        public string ShaHash { get; init; }
    }

}
