/*
 * Picks free numeric extensions from a range set in the GUI preferences, and merges a dictionary's
 * pairs into every list entry that shares its Category, for controls that edit lists of string
 * dictionaries.
 */
using System;
using System.Collections.Generic;

namespace AMIgo
{
	public class AMIgoConfigControl: AMIgoControl
	{
		public AMIgoConfigControl()
		{
		}
		
		/// <summary>
		/// Takes both bounds from the first preferences entry and scans from start up to, but not
		/// including, end for the first number that GetDicoIndexInList reports as absent (-1). For
		/// example, start "100" and end "103" with 100 and 101 listed gives "102". If every number
		/// is taken, or there is no start, it returns "". If there is no end, or a bound does not
		/// parse, it returns the raw start text.
		/// </summary>
		protected string GetNextUnusedExtension(string LabelStart, string LabelEnd, List<Dictionary<string, string>> DicoList)
		{
			string NextExtension = "";
			string StartExt = "";
			string EndExt = "";
			
			if (AMI_ClientInstance._GuiPreferencesConfigList != null && AMI_ClientInstance._GuiPreferencesConfigList.Count > 0 &&
			    AMI_ClientInstance._GuiPreferencesConfigList[0].TryGetValue(LabelStart, out StartExt)) {
				NextExtension = StartExt;
				
				if (AMI_ClientInstance._GuiPreferencesConfigList[0].TryGetValue(LabelEnd, out EndExt)) {
					try {
						int StartExtInt = int.Parse(StartExt);
						int EndExtInt = int.Parse(EndExt);
						NextExtension = "";
						
						for (int i = StartExtInt; i < EndExtInt; i++) {
							if (AMI_ClientInstance.GetDicoIndexInList(DicoList, i.ToString()) != -1) {
								continue;
							} else {
								NextExtension = i.ToString();
								break;
							}
						}
					} catch (Exception) {}
				}
			}
			
			return NextExtension;
		}
		
		/// <summary>
		/// Overwrites or adds each of Dico's pairs in every entry whose Category equals Dico's, so
		/// all such entries end up alike for those keys; a Dico without a Category changes nothing.
		/// </summary>
		protected void UpdateDicolist(List<Dictionary<string, string>> DicoList, Dictionary<string, string> Dico)
		{
			int i;
			string SavedCategory = "";
			string CurCategory = "";
			string CurValue = "";
			
			if (Dico.TryGetValue("Category", out SavedCategory)) {
				for (i = 0; i < DicoList.Count; i++) {
					if (DicoList[i].TryGetValue("Category", out CurCategory) && SavedCategory == CurCategory) {
						foreach (KeyValuePair<string, string> DicoPair in Dico) {
							if (DicoList[i].TryGetValue(DicoPair.Key, out CurValue)) {
								DicoList[i][DicoPair.Key] = DicoPair.Value;
							} else {
								DicoList[i].Add(DicoPair.Key, DicoPair.Value);
							}
						}
					}
				}
			}
		}
	}
}
