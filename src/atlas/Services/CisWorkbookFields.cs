/*
 * Holds one record with no behavior: a row number plus three strings, an original value, a
 * normalized form of it and a part.
 */
using atlas.Models;
using Atlas.Utilities;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Syncfusion.XlsIO;
using System.Net.Http;
using System.Reflection.PortableExecutable;
using System.Security.Principal;

namespace atlas.Services
{
    public class CisWorkbookFields
    {
        public int Row { get; set; }
        public string Original { get; set; }
        public string Normalized { get; set; }
        public string Part { get; set; }
    }
}
