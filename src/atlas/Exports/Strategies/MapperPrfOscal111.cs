/*
 * Builds an OSCAL profile for one stored security profile, selecting its mapped controls by ID.
 * The profile is loaded, converted to the profiles model with AutoMapper, and its metadata is
 * filled in by MapPrfMetadata. Each mapped control is then fetched one by one, and its ID is added
 * to a single import's include list. When either the profile or its control list is missing, null
 * is returned after a console message.
 */
using System.Collections.ObjectModel;
using atlas.Models;
using Atlas.Exports.Contracts;
using AutoMapper;
using Atlas.Application.Interfaces;
using atlas.Services;
using OSCAL_1_0_0_complete_schema;

namespace Atlas.Exports.Strategies;

public class MapperPrfOscal111 : IProfileMapper
{
	private readonly ISecurityProfileService _securityProfileService;
	/// <summary>
	/// AutoMapper instance that turns the service's profile record into the profiles model read by
	/// the metadata mapper.
	/// </summary>
	protected IMapper _dbMapper;
	protected ISecurityControlService _securityControlService;

	public MapperPrfOscal111(ISecurityProfileService securityProfileService, IMapper dbMapper)
	{
		_securityProfileService = securityProfileService;
		_dbMapper = dbMapper;
	}
	
	public async Task<Oscal_Profile_Profile_ASSEMBLY?> BuildProfileAssembly(int profileId, string oscalVersion)
	{
		var cancellationToken = new CancellationToken();
		var dbProfile = await _securityProfileService.GetProfilesAsync(profileId, cancellationToken);
		
		if (dbProfile == null)
		{
			Console.WriteLine("No profile found for Profile ID.");
			return null;
		}
		
		// Profile UUID and name in the output come from this mapped model rather than from the raw
		// service result.
		var profileMapResult = _dbMapper.Map<profiles>(dbProfile);
		Console.WriteLine("Building Profile Assembly for {0}.", profileMapResult.Name);
		
		var profileControlsResult = await _securityProfileService.GetMappedControlsForProfileAsync(profileId, cancellationToken);
		if (profileControlsResult == null)
		{
			Console.WriteLine($"No controls found for this profile.");
			return null;
		}

		var prfAssembly = new Oscal_Profile_Profile_ASSEMBLY
		{
			Uuid = profileMapResult.UUID,
			Metadata = MapPrfMetadata(profileMapResult, oscalVersion),
		};
		var importAssembly = new Oscal_Profile_Import_ASSEMBLY
		{
			Href = "#" + Guid.NewGuid(),
		};
		
		Console.WriteLine("Profile control count: {0}", profileControlsResult.Count);
		
		var controlIdAssembly = new Oscal_Profile_Select_Control_By_Id_ASSEMBLY();
		// Awaits one service call per mapped control, in order; a list with 0 controls still
		// yields an import with an empty ID list.
		for (var i = 0; i < profileControlsResult.Count; i++)
		{
			var securityControl = await _securityProfileService.GetSecurityControlAsync(profileControlsResult[i].ControlID, cancellationToken);
			
			// OtherId is preferred when non-empty, and its case is left as stored, unlike the
			// lowercased IDs in the assessment plan mapper.
			var ctrlName = string.IsNullOrEmpty(securityControl.OtherId) 
				? securityControl.ControlId 
				: securityControl.OtherId;
			
			controlIdAssembly.With_Id.Add(ctrlName);
		}
		
		// All control IDs go into one select-by-ID entry under one import.
		importAssembly.Include_Controls.Add(controlIdAssembly);
		prfAssembly.Import.Add(importAssembly);
		
		return prfAssembly;
	}
	
	/// <summary>
	/// Version is always "1.0.0", whatever the profile holds, and oscalVersion is copied as given.
	/// </summary>
	private static Oscal_Metadata_Metadata_ASSEMBLY MapPrfMetadata(profiles prfObject, string oscalVersion)
	{
		var metadata = new Oscal_Metadata_Metadata_ASSEMBLY();
		var titleString = "This is a Default Title for the Security Profile.";
		
		if (!string.IsNullOrEmpty(prfObject.Name))
		{
			titleString = prfObject.Name;
		}
		
		var title = new Oscal_Metadata_Metadata_ASSEMBLYTitle
		{
			Text = [titleString]
		};
		
		metadata.Title = title;
		metadata.Version = "1.0.0"; // Hard coded version.
		metadata.Oscal_Version = oscalVersion;
	
		// Requires DateLastUpdated to have a value, since Nullable.Value throws
		// InvalidOperationException otherwise; this schema takes the converted string as is.
		var lastModifiedString = ExportUtilities.ConvertDateTimeOffsetString(prfObject.DateLastUpdated.Value);
		metadata.Last_Modified = lastModifiedString;

		// Declares the "creator" and "contact" role IDs that the responsible-party entries below
		// refer to.
		var creatorRole = new Oscal_Metadata_Role_ASSEMBLY();
		var noteCreatorIdTitle = new Oscal_Metadata_Role_ASSEMBLYTitle();
		noteCreatorIdTitle.Text = ["Document Creator"];
		creatorRole.Id = "creator";
		creatorRole.Title = noteCreatorIdTitle;
		metadata.Role.Add(creatorRole);
		
		var contactRole = new Oscal_Metadata_Role_ASSEMBLY();
		var noteContactIdTitle = new Oscal_Metadata_Role_ASSEMBLYTitle();
		noteContactIdTitle.Text = ["Contact"];
		contactRole.Id = "contact";
		contactRole.Title = noteContactIdTitle;
		metadata.Role.Add(contactRole);
		
		var renlaRenParty = new Oscal_Metadata_Party_ASSEMBLY();
		// The party gets a new UUID on every export, and both responsible parties reuse it.
		renlaRenParty.Uuid = Guid.NewGuid().ToString();
		var renlaRenCompanyUuid = renlaRenParty.Uuid;
		renlaRenParty.Type = "organization";
		renlaRenParty.Name = "RenlaRen, Inc.";
		Collection<string> emailCollection = ["contact@company.example"];
		renlaRenParty.Email_Address = emailCollection;

		var address = new Oscal_Metadata_Address_ASSEMBLY();
		address.Addr_Line.Add("RenlaRen, Inc.");
		address.Addr_Line.Add("100 Main Street");
		address.Addr_Line.Add("Suite 100");
		address.City = "Anytown";
		address.State = "XX";
		address.Postal_Code = "00000";
		
		renlaRenParty.Address.Add(address);
		metadata.Party.Add(renlaRenParty);
		
		// The "creator" role for this Profile
		var responsiblePartyCreator = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
		responsiblePartyCreator.Role_Id = "creator";
		// Role_Id must match a role ID added above ("creator" here, "contact" below) for the
		// reference to resolve.
		Collection<string> creatorPartyCollection = [renlaRenCompanyUuid.ToString()];
		responsiblePartyCreator.Party_Uuid = creatorPartyCollection;
		metadata.Responsible_Party.Add(responsiblePartyCreator);
		
		// The "contact" role for this Profile
		var responsiblePartyContact = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
		responsiblePartyContact.Role_Id = "contact";
		Collection<string> contactPartyCollection = [renlaRenCompanyUuid.ToString()];
		responsiblePartyContact.Party_Uuid = contactPartyCollection;
		metadata.Responsible_Party.Add(responsiblePartyContact);

		return metadata;
	}
}
