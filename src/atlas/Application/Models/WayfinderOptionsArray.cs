/*
 * Pairs one Name with one Path string; it holds a single option, not a collection.
 */
using System.IO.Compression;
using atlas.Helpers;

namespace Atlas.Application.Models
{
  public class WayfinderOptionsArray
  {
    public string Name { get; set; }
    public string Path { get; set; }
  }
}
