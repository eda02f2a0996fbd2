using System;

namespace CloudFax.Quamevel.Framework
{
    using Microsoft.Win32;
    using System.Web;

    /*============================================================================
	'  파 일  명 : ClsReg.cs
	'  설     명 : 레지스트리 클래스
	'  참고사항 : RegistryHive  
    'LocalMachine -> HKEY_LOCAL_MACHINE
    'CurrentUser -> HKEY_CURRENT_USER
    'Users -> HKEY_USERS
    'ClassesRoot -> HKEY_CLASSES_ROOT
    'CurrentConfig -> HKEY_CURRENT_CONFIG
    'Hive -> HKEY_PERFORMANCE_DATA, HKEY_DYN_DATA
    'PerformanceData -> HKEY_PERFORMANCE_DATA
    'DynData -> HKEY_DYN_DATA
	'  작성  일자 : 2019.12.13
	'===============================================================================*/
	public class ClsReg : IDisposable
	{
		/// <summary>
		/// Every instance starts at the default hive and subkey below, until a caller sets
		/// BaseRegistryKey and SubKey.
		/// </summary>
		public ClsReg() { }

		/// <summary>
		/// Holds no registry handle between calls. Dispose only lets the class be used in a using
		/// block.
		/// </summary>
		public void Dispose()
        {
			GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Writing under HKEY_LOCAL_MACHINE usually needs administrator rights; reading does not.
		/// </summary>
		private RegistryKey _BaseRegistryKey = Registry.LocalMachine;
		private string _SubKey = "SOFTWARE\\galvonia\\WebFax";
		public RegistryKey BaseRegistryKey
		{
			get { return _BaseRegistryKey; }
			set { _BaseRegistryKey = value; }
		}

		public string SubKey
		{
			get { return _SubKey; }
			set { _SubKey = value; }
		}

		/*============================================================================
		' 함 수 명 : Read(Byval KeyName As String)
		' 기    능 : 레지스트리 값 읽기
		' 반 환 값 : String
		' 인    수 : KeyName    - Key명
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public String Read(String KeyName)
		{
			try
			{
				// Opens the key read-only. Returns null when the key is missing.
				RegistryKey rk = _BaseRegistryKey.OpenSubKey(_SubKey);
				if (rk == null) return null;
				// A missing value makes GetValue return null, so ToString throws and the catch
				// logs it and returns null. Non-string values come back as text, for example a
				// DWORD as its decimal digits.
				return rk.GetValue(KeyName).ToString();
			}
			catch (Exception Ex)
			{
				using (ClsError Error = new ClsError())
				{
					Error.ErrorLogFileSave(Ex);
				}
				return null;
			}
		}

		/*============================================================================
		' 함 수 명 : Write(Byval KeyName As String, Byval KeyValue As String)
		' 기    능 : 레지스트리 값 쓰기
		' 반 환 값 : Boolean
		' 인    수 : KeyName    - Key명
		'            KeyValue  - 기입할 값
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public bool Write(String KeyName, String KeyValue)
		{
			try
			{
				// CreateSubKey opens the key for writing, or creates it along with any missing
				// parent keys.
				_BaseRegistryKey.CreateSubKey(_SubKey).SetValue(KeyName, KeyValue);
				return true;
			}
			catch (Exception Ex)
			{
				using (ClsError Error = new ClsError())
				{
					Error.ErrorLogFileSave(Ex);
				}
				return false;
			}
		}

		/*============================================================================
		' 함 수 명 : DeleteKey(Byval KeyName As String)
        ' 기    능 : 레지스트리 Key 삭제
        ' 반 환 값 : Return Boolean
        ' 인    수 : KeyName    - Key명
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public bool DeleteKey(String KeyName)
		{
			try
			{
				// CreateSubKey creates the key if it is absent, so this can leave an empty key
				// behind. DeleteValue throws when the value does not exist, which returns false.
				RegistryKey rk = _BaseRegistryKey.CreateSubKey(_SubKey);

				if (rk == null)
					return true;
				else
					rk.DeleteValue(KeyName);
				return true;
			}
			catch (Exception Ex)
			{
				using (ClsError Error = new ClsError())
				{
					Error.ErrorLogFileSave(Ex);
				}
				return false;
			}
		}

		/*============================================================================
		' 함 수 명 : DeleteSubKeyTree()
		' 기    능 : 지정된 경로의 모든 SubKey 삭제
		' 반 환 값 : Boolean
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public bool DeleteSubKeyTree()
		{
			try
			{
				// The key is opened only to test that it exists. DeleteSubKeyTree removes the key
				// itself and everything beneath it. A missing key counts as success.
				RegistryKey rk = _BaseRegistryKey.OpenSubKey(_SubKey);

				if (rk != null)
				{
					rk.Close();
					_BaseRegistryKey.DeleteSubKeyTree(_SubKey);
				}
				return true;
			}
			catch (Exception Ex)
			{
				using (ClsError Error = new ClsError())
				{
					Error.ErrorLogFileSave(Ex);
				}
				return false;
			}
		}

		/*============================================================================
		' 함 수 명 : SubKeyCount()
		' 기    능 : 지정된 경로의 하부의 모든 SubKey구하기
		' 반 환 값 : int
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public int SubKeyCount()
		{
			try
			{
				// Counts immediate subkeys only. Returns 0 for a missing key, an empty key or an
				// error alike.
				RegistryKey rk = _BaseRegistryKey.OpenSubKey(_SubKey);

				if (rk != null)
					return rk.SubKeyCount;
				else
					return 0;
			}
			catch (Exception Ex)
			{
				using (ClsError Error = new ClsError())
				{
					Error.ErrorLogFileSave(Ex);
				}
				return 0;
			}
		}

		/*============================================================================
		' 함 수 명 : ValueCount()
		' 기    능 : 현재 경로의 모든 Value갯수 구하기
		' 반 환 값 : int
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public int ValueCount()
		{
			try
			{
				// Returns 0 for a missing key, a key with no values or an error alike.
				RegistryKey rk = _BaseRegistryKey.OpenSubKey(_SubKey);

				if (rk != null)
					return rk.ValueCount;
				else
					return 0;
			}
			catch (Exception Ex)
			{
				using (ClsError Error = new ClsError())
				{
					Error.ErrorLogFileSave(Ex);
				}

				return 0;
			}
		}
	}
}
