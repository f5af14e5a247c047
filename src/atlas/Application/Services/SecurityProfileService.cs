using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Service for managing security profiles and their related data.
    /// Provides methods for retrieving profile, control, and mapping information.
    /// </summary>
    public class SecurityProfileService : ISecurityProfileService
    {
        private readonly IAtlasDataRepository _dataRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityProfileService"/> class.
        /// </summary>
        /// <param name="dataRepository">The data repository for accessing security profile information.</param>
        public SecurityProfileService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        /// <summary>
        /// Retrieves a collection of <see cref="profileMapping"/> entities that are related to a specific security profile.
        /// </summary>
        /// <param name="profileID">The unique identifier of the security profile for which to retrieve mapped controls.</param>
        /// <param name="cancellationToken">A token to monitor for cancellation requests.</param>
        /// <returns>
        /// A <see cref="Task{Result}"/> representing the asynchronous operation, containing a collection of <see cref="profileMapping"/> entities associated
        /// with the specified security profile, or <c>null</c> if no mapped controls are found.
        /// </returns>
        public async Task<List<profileMapping>?> GetMappedControlsForProfileAsync(int profileID, CancellationToken cancellationToken)
        {
            // The null check covers a repository that returns no queryable.
            var profileControls = _dataRepository.Read<profileMapping>(null, cancellationToken);
            if (profileControls is null)
            {
                return null;
            }
            // Returns an empty list, not null, when the profile has no mappings.
            var result = await profileControls.Include(t => t.CreatedBy)
                .Include(t => t.LastUpdatedBy)
                .Where(x => x.ProfileID == profileID)
                .ToListAsync(cancellationToken);
            return result;
        }

        /// <summary>
        /// Retrieves a security profile by its identifier.
        /// </summary>
        /// <param name="profileID">The unique identifier of the profile to retrieve.</param>
        /// <param name="cancellationToken">A token to monitor for cancellation requests.</param>
        /// <returns>
        /// A <see cref="Task{Result}"/> representing the asynchronous operation. 
        /// The task result contains the <see cref="profiles"/> entity if found; 
        /// otherwise, <c>null</c>.
        /// </returns>
        public async Task<profiles>? GetProfilesAsync(int profileID, CancellationToken cancellationToken)
        {
            // The local shadows the profiles type name; the method itself is not awaited behind a
            // null Task, only its result may be null.
            var profiles = _dataRepository.Read<profiles>(null, cancellationToken);
            if (profiles is null)
            {
                return null;
            }
            // AsNoTracking means the returned entity and its owner, creator and updater are
            // detached, so edits to it are not saved by this context.
            var result = await profiles
                .Include(x => x.ProfileOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .AsNoTracking().FirstOrDefaultAsync(d => d.Id == profileID, cancellationToken);
            if (result is null)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Retrieves a security control by its unique identifier.
        /// </summary>
        /// <param name="id">The unique identifier of the security control to retrieve.</param>
        /// <param name="cancellationToken">A token to monitor for cancellation requests.</param>
        /// <returns>
        /// A <see cref="Task{Result}"/> representing the asynchronous operation, containing the <see cref="security_controls"/> entity if found; otherwise, <c>null</c>.
        /// </returns>
        public async Task<security_controls>? GetSecurityControlAsync(int id, CancellationToken cancellationToken)
        {
            // Unlike the other lookups, this one has no check on the queryable before filtering.
            var data = await _dataRepository.Read<security_controls>(null, cancellationToken).Where(x => x.Id == id).FirstOrDefaultAsync(cancellationToken);
            if (data == null)
            {
                return null;
            }
            return data;
        }
    }
}
