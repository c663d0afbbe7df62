// Stand-in for Lucene.Net 1.9's IndexWriter over Lucene.Net 4.8. The index folder keeps a file
// named "segments" while an index is there (the program looks for it); 4.8 takes every
// "segments*" file of its own folder for its own, so its files live in the subfolder lucene48.
extern alias Lucene48;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using L = Lucene48::Lucene.Net.Index;

namespace Lucene.Net.Index
{
    public class IndexWriter
    {
        private string path;
        private L.IndexWriter writer;

        // Lucene.Net 4.8 copies arrays of primitives with Buffer.MemoryCopy on a full framework off
        // Windows, counting on it to copy overlapping ranges as .NET does; Mono's does not, and the
        // terms index written is corrupt. Its Array.Copy copier is put in their place under Mono.
        static IndexWriter()
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            Assembly lucene = typeof(L.IndexWriter).Assembly;
            foreach (Type t in new Type[] { typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
                typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(char), typeof(bool) })
            {
                lucene.GetType("Lucene.Net.Support.Arrays+ArrayCopier`1").MakeGenericType(t).GetField("Default", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .SetValue(null, Activator.CreateInstance(lucene.GetType("Lucene.Net.Support.Arrays+SystemArrayCopyArrayCopier`1").MakeGenericType(t), true));
            }
        }

        /// <summary>create: a new, empty index; else the one at path is added to.</summary>
        public IndexWriter(string path, Analyzer a, bool create)
        {
            this.path = path;
            L.IndexWriterConfig config = new L.IndexWriterConfig(Lucene48::Lucene.Net.Util.LuceneVersion.LUCENE_48, a.analyzer);
            config.OpenMode = create ? L.OpenMode.CREATE : L.OpenMode.APPEND;
            writer = new L.IndexWriter(Open(path), config);
        }

        internal static Lucene48::Lucene.Net.Store.FSDirectory Open(string path)
        {
            return Lucene48::Lucene.Net.Store.FSDirectory.Open(Path.Combine(path, "lucene48"));
        }

        public void AddDocument(Document doc)
        {
            writer.AddDocument(doc.doc);
        }

        /// <summary>Merges the index into one segment.</summary>
        public void Optimize()
        {
            writer.ForceMerge(1);
        }

        /// <summary>Commits, then lists the index's segments in the folder's "segments" file.</summary>
        public void Close()
        {
            Lucene48::Lucene.Net.Store.Directory dir = writer.Directory;
            writer.Dispose();
            L.SegmentInfos infos = new L.SegmentInfos();
            infos.Read(dir);
            List<string> names = new List<string>();
            foreach (L.SegmentCommitInfo info in infos) names.Add(info.Info.Name);
            File.WriteAllLines(Path.Combine(path, "segments"), names);
            dir.Dispose();
        }
    }
}
