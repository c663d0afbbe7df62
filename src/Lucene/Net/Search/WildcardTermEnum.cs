using System;


namespace Lucene.Net.Search
{
	
	/// <summary> Subclass of FilteredTermEnum for enumerating all terms that match the
	/// specified wildcard filter term.
	/// <p>
	/// Term enumerations are always ordered by Term.compareTo().  Each term in
	/// the enumeration is greater than all that precede it.
	/// 
	/// </summary>
	public class WildcardTermEnum:FilteredTermEnum
	{
		public const char WILDCARD_STRING = '*';
		public const char WILDCARD_CHAR = '?';
		
		internal Lucene.Net.Index.Term searchTerm;
		internal System.String field = "";
		internal System.String text = "";

		internal System.String pre = "";
		internal int preLen = 0;
		internal bool endEnum = false;
		
		/// <summary> Creates a new <code>WildcardTermEnum</code>. Passing in a
		/// {@link org.apache.lucene.index.Term Term} that does not contain a
		/// <code>WILDCARD_CHAR</code> or <code>WILDCARD_STRING</code> will cause
		/// an exception to be thrown.
		/// <p>
		/// After calling the constructor the enumeration is already pointing to the first 
		/// valid term if such a term exists.
		/// 
		/// </summary>
		public WildcardTermEnum(Lucene.Net.Index.IndexReader reader, Lucene.Net.Index.Term term)
		{
			searchTerm = term;
			field = searchTerm.Field();
			text = searchTerm.Text();
			
			// The prefix is the text before the first * or ?. Example: ab?c* gives pre "ab" and
			// text "?c*". With no wildcard, idx is -1 and Substring throws
			// ArgumentOutOfRangeException.
			int sidx = text.IndexOf(WILDCARD_STRING);
			int cidx = text.IndexOf(WILDCARD_CHAR);
			int idx = sidx;
			if (idx == - 1)
			{
				idx = cidx;
			}
			else if (cidx >= 0)
			{
				idx = System.Math.Min(idx, cidx);
			}
			pre = searchTerm.Text().Substring(0, idx);
			
			preLen = pre.Length;
			text = text.Substring(preLen);
			// The enumeration starts at the first term at or after (field, pre).
			SetEnum(reader.Terms(new Lucene.Net.Index.Term(searchTerm.Field(), pre)));
		}
		
		protected internal override bool TermCompare(Lucene.Net.Index.Term term)
		{
			// Terms are ordered, so the first term outside the field or the prefix ends the
			// enumeration.
			if (field == term.Field())
			{
				System.String searchText = term.Text();
				if (searchText.StartsWith(pre))
				{
					return WildcardEquals(text, 0, searchText, preLen);
				}
			}
			endEnum = true;
			return false;
		}
		
		public override float Difference()
		{
			// Every matching term scores the same.
			return 1.0f;
		}
		
		public override bool EndEnum()
		{
			return endEnum;
		}
		
		public static bool WildcardEquals(System.String pattern, int patternIdx, System.String string_Renamed, int stringIdx)
		{
			// ? matches exactly one character, and * matches any run, including an empty one.
			// Example: c*t matches cat and ct, but not ca.
			int p = patternIdx;
			
			for (int s = stringIdx; ; ++s)
			{
				// End of string yet?
				bool sEnd = (s >= string_Renamed.Length);
				// End of pattern yet?
				bool pEnd = (p >= pattern.Length);
				
				// If we're looking at the end of the string...
				if (sEnd)
				{
					// Assume the only thing left on the pattern is/are wildcards
					bool justWildcardsLeft = true;
					
					// Current wildcard position
					int wildcardSearchPos = p;
					// While we haven't found the end of the pattern,
					// and haven't encountered any non-wildcard characters
					while (wildcardSearchPos < pattern.Length && justWildcardsLeft)
					{
						// Check the character at the current position
						char wildchar = pattern[wildcardSearchPos];
						
						// If it's not a wildcard character, then there is more
						// pattern information after this/these wildcards.
						if (wildchar != WILDCARD_CHAR && wildchar != WILDCARD_STRING)
						{
							justWildcardsLeft = false;
						}
						else
						{
							// to prevent "cat" matches "ca??"
							if (wildchar == WILDCARD_CHAR)
							{
								return false;
							}
							
							// Look at the next character
							wildcardSearchPos++;
						}
					}
					
					// This was a prefix wildcard search, and we've matched, so
					// return true.
					if (justWildcardsLeft)
					{
						return true;
					}
				}
				
				// If we've gone past the end of the string, or the pattern,
				// return false.
				if (sEnd || pEnd)
					break;
				
				// Match a single character, so continue.
				if (pattern[p] == WILDCARD_CHAR)
				{
					p++;
					continue;
				}
				
				if (pattern[p] == WILDCARD_STRING)
				{
					// Look at the character beyond the '*'.
					p++;
					// Examine the string, starting at the last character.
					for (int i = string_Renamed.Length; i >= s; i--)
					{
						// The * first tries to consume the rest of the string, then shorter runs.
						// Each * adds one level of recursion.
						if (WildcardEquals(pattern, p, string_Renamed, i))
						{
							return true;
						}
					}
					break;
				}
				if (pattern[p] != string_Renamed[s])
					break;
				p++;
			}
			return false;
		}
		
		public override void  Close()
		{
			base.Close();
			// After Close, the enumeration cannot be used again.
			searchTerm = null;
			field = null;
			text = null;
		}
	}
}
