/*
 * Reads one cell's text from a dynamically typed sheet by walking column, row and cell indexes in
 * turn, and returns an empty string whenever a level is null or too short instead of throwing.
 */
using AutoMapper;
using HtmlAgilityPack;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Syncfusion.XlsIO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using static atlas.Constants.Enums;
using static atlas.Entities.Modules.AtlasModelEnums;

namespace atlas.Services
{
    public partial class QuestionnaireService
    {
        /// <summary>
        /// Every member access here is bound at run time, so the sheet only needs Columns, Rows,
        /// Cells and Value members with these names.
        /// </summary>
        private string GetCellValue(dynamic sheet, int columnIndex, int rowIndex, int cellIndex)
        {
            // Check null
            if (sheet?.Columns == null) return "";

            // Check if the column index is valid
            int columnCount = sheet.Columns is Array ? sheet.Columns.Length : (sheet.Columns is System.Collections.Generic.ICollection<object> ? ((System.Collections.Generic.ICollection<object>)sheet.Columns).Count : 0);
            // A collection that is neither an array nor an ICollection<object> counts as zero, so
            // every lookup through it returns an empty string; with three columns, index 3 fails
            // because 3 <= 3.
            if (columnCount <= columnIndex) return "";

            var column = sheet.Columns[columnIndex];
            if (column == null) return "";

            // Check null
            if (column.Rows == null) return "";

            // Check if the row index is valid
            int rowCount = column.Rows is Array ? column.Rows.Length : (column.Rows is System.Collections.Generic.ICollection<object> ? ((System.Collections.Generic.ICollection<object>)column.Rows).Count : 0);
            if (rowCount <= rowIndex) return "";

            var row = column.Rows[rowIndex];
            if (row == null) return "";

            // Check null
            if (row.Cells == null) return "";

            // Check if the cell index is valid
            int cellCount = row.Cells is Array ? row.Cells.Length : (row.Cells is System.Collections.Generic.ICollection<object> ? ((System.Collections.Generic.ICollection<object>)row.Cells).Count : 0);
            if (cellCount <= cellIndex) return "";

            var cell = row.Cells[cellIndex];
            if (cell == null) return "";

            // Check null
            return (cell.Value?.ToString()) ?? "";
        }
    }
}
