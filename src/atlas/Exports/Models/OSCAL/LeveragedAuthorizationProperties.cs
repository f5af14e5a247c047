/*
 * Each instance gets a new random GUID string as its marking when it is constructed.
 */
using atlas.ViewModels;
using System;

namespace Atlas.Exports.Models.OSCAL;

public class LeveragedAuthorizationProperties
{
    public LeveragedAuthorizationProperties(LeveragedAuthorizationViewModel auth)
    {
        marking = Guid.NewGuid().ToString();
    }

    public string marking { get; set; }
}
