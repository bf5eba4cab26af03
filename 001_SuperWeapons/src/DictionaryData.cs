/*
 * Keeps one table that maps wave numbers 1 to 30 to a wave density, reached through a singleton
 * component that is created on first use. The first read of Instance builds a new GameObject and
 * attaches the component. The constructor fills the table, so the data is ready as soon as
 * Instance returns, and nothing else in this code writes to the table.
 */
using UnityEngine;
using System.Collections.Generic;
using MarchingBytes;

internal class DictionaryData : MonoBehaviour {

	public Dictionary<int,EnumData.WAVE_DENSITY> m_wave_Diff_Dens_Dic;

	private static DictionaryData _dictionaryData = null;
	
	/// <summary>
	/// Only this getter assigns the static field, so a DictionaryData added to a scene another way
	/// is not registered, and the next Instance read still creates its own GameObject.
	/// </summary>
	public static DictionaryData Instance{
		get { 			
			if(_dictionaryData == null){
				GameObject o = new GameObject("DictionaryData");
				_dictionaryData = o.AddComponent<DictionaryData>();
			}
			return _dictionaryData;
		}
	}

	public DictionaryData(){
		m_wave_Diff_Dens_Dic = new Dictionary<int, EnumData.WAVE_DENSITY> ();
		// Dictionary.Add throws ArgumentException on a repeated key, so each wave number may
		// appear only once; reading a number outside 1 to 30 through the indexer throws
		// KeyNotFoundException.
		m_wave_Diff_Dens_Dic.Add(1, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(2, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(3, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(4, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(5, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(6, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(7, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(8, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(9, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(10, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(11, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(12, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(13, EnumData.WAVE_DENSITY.CONJUSTED);
		// Wave 14 is the single AVERAGE entry; every other key from 1 to 30 maps to CONJUSTED.
		m_wave_Diff_Dens_Dic.Add(14, EnumData.WAVE_DENSITY.AVERAGE);
		m_wave_Diff_Dens_Dic.Add(15, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(16, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(17, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(18, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(19, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(20, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(21, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(22, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(23, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(24, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(25, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(26, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(27, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(28, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(29, EnumData.WAVE_DENSITY.CONJUSTED);
		m_wave_Diff_Dens_Dic.Add(30, EnumData.WAVE_DENSITY.CONJUSTED);
	}
	void Start () {
		
	}
}
