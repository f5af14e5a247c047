/*
 * Stores JSON snapshots of entities as rows in the TimeTravel table, each tagged with parent id,
 * module, tenant, user, UTC timestamps, and MD5 and SHA-256 hex digests of the JSON. A row is
 * written only when the tenant's fTimeTravel flag is set, and that flag is queried on every call.
 * CreateLink and the generic BatchCreate take user and tenant from the RequestContext and throw
 * when none was supplied. They then hand off to CreateLinkAsync or the non-generic BatchCreate,
 * which add the rows and save.
 */
using Atlas.Application.Entities;
using atlas.Helpers;
using Atlas.ServiceContracts;
using atlas.Models;
using Atlas.Models.Contracts;
using Newtonsoft.Json;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace atlas.Services
{
	public class TimeTravelService : ITimeTravelService
	{
		private readonly ATLASDbContext _atlasDbContext;

		private readonly RequestContext _requestContext;

		public TimeTravelService(
			ATLASDbContext atlasDbContext,
			RequestContext? requestContext = null
		)
		{
			_atlasDbContext = atlasDbContext;
			// May be null; only CreateLinkAsync and the non-generic BatchCreate work without it.
			_requestContext = requestContext;
		}

		/// <summary>
		/// Returns false without writing when the tenant has time travel off, and true once the row
		/// is saved.
		/// </summary>
		public async Task<bool> CreateLinkAsync(string strUser, int intId, string strModule, string strJson, int tenantId, CancellationToken cancellationToken = default)
		{
			if (IsTimeTravelEnabled(tenantId) == false)
			{
				return false;
			}

			TimeTravel timeTravel = new TimeTravel
			{
				ParentId = intId,
				ParentModule = strModule,
				CreatedById = strUser,
				JSON = strJson,
				DateCreated = DateTime.UtcNow,
				TenantsId = tenantId,
				DateLastUpdated = DateTime.UtcNow,
				LastUpdatedById = strUser,
				Hash = CreateMd5(strJson),
				ShaHash = CreateSHA256(strJson)
			};

			_atlasDbContext.TimeTravel.Add(timeTravel);

			await _atlasDbContext.SaveChangesAsync(cancellationToken);

			return true;
		}

		public async Task CreateLink<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity
		{
            if(_requestContext is null)
			{
				throw new Exception($"TimeTravel: RequestContext Required");
			}

			string strJson = JsonConvert.SerializeObject(entity);

			// The module comes from the declared type T, not the runtime type of entity.
			await CreateLinkAsync(_requestContext.UserId, entity.Id, ModuleDefinition.GetModuleValueByType(typeof(T)), strJson, _requestContext.TenantId, cancellationToken);
		}

		
		public async Task BatchCreate(IEnumerable<TimeTravel> entities, int tenantId, CancellationToken cancellationToken = default)
		{
			if (IsTimeTravelEnabled(tenantId))
			{
				// Adding the range with automatic change detection off skips a change scan per
				// added row. Turning it back on before saving lets SaveChangesAsync still detect
				// changes.
				_atlasDbContext.ChangeTracker.AutoDetectChangesEnabled = false;
                 _atlasDbContext.TimeTravel.AddRange(entities);
				 _atlasDbContext.ChangeTracker.AutoDetectChangesEnabled = true;
				await _atlasDbContext.SaveChangesAsync(cancellationToken);
            }
		}

		public async Task BatchCreate<T, VM>(IEnumerable<VM> entities, int tenantId, CancellationToken cancellationToken = default) where T : class, IEntity
		{
			if (_requestContext is null)
			{
				throw new Exception($"TimeTravel: RequestContext Required");
			}

			// Skips back-references, so view models with cycles serialize instead of throwing.
			JsonSerializerSettings settings = new JsonSerializerSettings()
			{
				ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
			};

			// ToList builds every row before anything is saved. A VM without an int Id property
			// throws InvalidDataException and aborts the whole batch. The enabled check later uses
			// tenantId, while each row's TenantsId comes from the request context.
			var records = entities.Select(entity => {
				string strJson = JsonConvert.SerializeObject(entity, settings);
				PropertyInfo? property = typeof(VM).GetProperty("Id");
				if (property != null)
				{
					object? id = property.GetValue(entity);

					if (id is int)
					{
						int intId = (int)id;

						return new TimeTravel()
						{
							ParentId = intId,
							ParentModule = ModuleDefinition.GetModuleValueByType(typeof(T)),
							CreatedById = _requestContext.UserId,
							JSON = strJson,
							DateCreated = DateTime.UtcNow,
							DateLastUpdated = DateTime.UtcNow,
							LastUpdatedById = _requestContext.UserId,
							TenantsId = _requestContext.TenantId,
							Hash = CreateMd5(strJson),
							ShaHash = CreateSHA256(strJson)
						};
					}
					else
					{
						throw new InvalidDataException("TimeTravel object not valid");
					}
				}
				throw new InvalidDataException("TimeTravel object not valid");

			}).ToList();

			await BatchCreate(records, tenantId, cancellationToken);
		}


		public static string CreateMd5(string input)
		{
            string hash = "";
            using (MD5 md5 = MD5.Create())
			{
				// The digest covers the ASCII bytes of the JSON, so a stored hash only matches
				// when it is recomputed with the same encoding.
				byte[] inputBytes = Encoding.ASCII.GetBytes(input);
				byte[] hashBytes = md5.ComputeHash(inputBytes);

				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < hashBytes.Length; i++)
				{
					// "X2" gives two uppercase hex digits per byte, so MD5 yields 32 characters
					// and SHA-256 yields 64.
					sb.Append(hashBytes[i].ToString("X2"));
				}

				hash = sb.ToString();

				return hash;
			}

		}

		public static string CreateSHA256(string input)
		{
			using (SHA256 sha256 = SHA256.Create())
			{

				byte[] inputBytes = Encoding.ASCII.GetBytes(input);
				byte[] hashBytes = sha256.ComputeHash(inputBytes);

				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < hashBytes.Length; i++)
				{
					sb.Append(hashBytes[i].ToString("X2"));
				}

				return sb.ToString();
			}
		}
        private bool IsTimeTravelEnabled(int tenantId)
        {
            // An unknown tenantId makes FirstOrDefault return false, so nothing is written.
            bool fTimeTravel = _atlasDbContext.Tenants.Where(x => x.Id == tenantId).Select(x => x.fTimeTravel).FirstOrDefault();

			return fTimeTravel;
        }
    }
}
