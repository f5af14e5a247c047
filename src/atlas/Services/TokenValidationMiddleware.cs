/*
 * Checks JWTs that belong to service accounts against the tokens stored in ServiceAccounts, and
 * passes other requests on. The token comes from an Authorization "Bearer " header, or else from
 * the "token" query parameter. Only tokens whose sub claim starts with "service-account" are
 * looked up. Such a token must equal a stored token exactly or the request gets 401. Other tokens,
 * and strings that cannot be parsed as a JWT, reach next unchecked.
 */
using atlas.Models;
using global::System.IdentityModel.Tokens.Jwt;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
	public class TokenValidationMiddleware : IMiddleware
	{
		private readonly ATLASDbContext _context;
        public TokenValidationMiddleware(ATLASDbContext context)
        {
            _context = context;
        }

        public async Task InvokeAsync(HttpContext httpContext, RequestDelegate next)
		{
			string? token = null;
			bool fValid = true;

			string header = httpContext.Request.Headers["Authorization"].FirstOrDefault() ;

			if (!String.IsNullOrEmpty(header) && header.StartsWith("Bearer "))
			{
				// The "Bearer " prefix is kept here and stripped before parsing.
				token = header.Trim();
			}
			else
			{
				token = (string)httpContext.Request.Query["token"];
			}

			try
			{
				if (String.IsNullOrEmpty(token) == false)
				{
					bool fSuccessfulToken = true;

					JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
					JwtSecurityToken jsonToken = null;
					try {

						if (token.Contains("Bearer"))
						{
							token = token.Replace("Bearer ", "");
						}

						// ReadJwtToken only parses the token and does not check its signature.
						jsonToken = handler.ReadJwtToken(token);
					}
                    catch (Exception)
					{
                        fSuccessfulToken = false;
					}

					if (fSuccessfulToken)
					{
						if (jsonToken.Claims.Count() > 0)
						{
							string userName = jsonToken.Claims.First(c => c.Type == "sub").Value;

							if (userName.StartsWith("service-account"))
							{
								if (token.Contains("Bearer") == false)
								{
									// Stored tokens carry the prefix, so a query token
									// "abc.def.ghi" is compared as "Bearer abc.def.ghi".
									token = "Bearer " + token;
								}

								ServiceAccount sa = await _context.ServiceAccounts.AsNoTracking().Where(x => x.Token == token).OrderBy(s => s.ExpirationDate).FirstOrDefaultAsync();
								if (sa == null || sa.Token != token)
								{
									fValid = false;

								}
								else
								{
									fValid = true;

								}
							}
						}
					}
				}


				if (fValid)
				{
					await next(httpContext);

				}
				else
				{
					// Sets 401 without calling next, which ends the pipeline for this request.
					httpContext.Response.StatusCode = 401;
				}
				
			}
			catch (Microsoft.IdentityModel.Tokens.SecurityTokenException)
			{
				httpContext.Response.StatusCode = 401;
			}
		}
	}
}
