/*
 * Holds one service account entry for display: purpose, token, duration, expiry and creator, with
 * both dates non-nullable.
 */
using atlas.Models;

namespace atlas.ViewModels;

public class ServiceAccountViewModel
{
    public int Id { get; set; }
    public string? Purpose { get; set; }
    public string? Token { get; set; }
    public int Duration { get; set; }
    public DateTime ExpirationDate { get; set; }
    public string? CreatedBy { get; set; }
    public string? CreatedById { get; set; }
    public DateTime DateCreated { get; set; }
}
