/*
 * Carries a titled entry of a given matrix type with an integer Score and optional guidance text,
 * for creating a risk matrix entry.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class RiskMatrixCreateModel
    {

        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string MatrixType { get; set; }
        public int Score { get; set; }
        public string? Guidance { get; set; }


    }

}
