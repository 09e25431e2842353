/*
 * Saves Logo procedures as text files, one per procedure name, in a Procedures folder under the
 * desktop, and reads them back as raw text or as lowercased names. The static constructor picks
 * and creates the folder before any member runs, so saving writes without checking for it.
 */
using LogoSharp.Core.Ast;
using LogoSharp.Core.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
namespace LogoSharp.GeoGebra
{
    public class ProcedureStorage : IProcedureStorage
    {
        public static readonly string ProceduresFolder;

        static ProcedureStorage()
        {
            ProceduresFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "LogoSharp", "Procedures");
            Directory.CreateDirectory(ProceduresFolder);
        }

        public void SaveProcedure(string name, List<string> parameters, List<AstNode> body)
        {
            // One file per name, overwritten on each save; e.g. square becomes square.txt.
            string filePath = Path.Combine(ProceduresFolder, $"{name}.txt");
            string content = SerializeProcedure(name, parameters, body);
            
            File.WriteAllText(filePath, content);
        }

        /// <summary>
        /// Rebuilds Logo source from a header plus each body node's SourceText. E.g. name square
        /// with parameter size gives "to square :size", each node indented four spaces, then "end".
        /// </summary>
        private string SerializeProcedure(string name, List<string> parameters, List<AstNode> body)
        {
            // Definisce questa Procedura
            StringBuilder sb = new StringBuilder();
            sb.Append("to ").Append(name);
            foreach (var param in parameters) sb.Append(" :").Append(param);
            sb.AppendLine();

            foreach (var node in body)
            {
                // Aggiunge il nodo
                string text = node.SourceText;
                sb.Append("    ").AppendLine(text);
            }
            
            sb.AppendLine("end");
            return sb.ToString();
        }

        /// <summary>
        /// Lazy: files are read one at a time as the caller enumerates, in the order GetFiles
        /// returns them.
        /// </summary>
        public static IEnumerable<string> LoadProcedureTexts()
        {
            if (!Directory.Exists(ProceduresFolder)) yield break;
            
            // Carica le procedure salvate in Procedures
            foreach (var file in Directory.GetFiles(ProceduresFolder, "*.txt"))
            {
                yield return File.ReadAllText(file);
            }
        }

        /// <summary>
        /// Names are lowercased, so Square.txt lists as square; only .txt files count.
        /// </summary>
        public static List<string> GetProcedureNames()
        {
            if (!Directory.Exists(ProceduresFolder))
            {
                return new List<string>();
            }

            return Directory.GetFiles(ProceduresFolder, "*.txt")
                .Select(file => Path.GetFileNameWithoutExtension(file).ToLower())
                .ToList();
        }
    }
}
