/*
 * Holds a set of partner values as plain get/set properties over private fields, with no
 * validation or conversion, and every value starts as null.
 */
namespace BrowserParameters
{
  public class GetPartnerInfoResult
  {
    private string m_CTID = null;
    private string m_PTAG = null;
    private string m_WCYID = null;
    private string m_INSTALL_DATE_UTC = null;
    /// <summary>
    /// Nullable int and bool let a caller tell an unset value (null) from a real 0 or false.
    /// </summary>
    private int? m_CLIDDS = null;
    private int? m_CLIDHP = null;
    private bool? m_IS_DEFAULT_PARTNER = null;

    public string CTID
    {
      get => m_CTID;
      set => m_CTID = value;
    }

    public string InstallDateUtc
    {
      get => m_INSTALL_DATE_UTC;
      set => m_INSTALL_DATE_UTC = value;
    }

    public string PTAG
    {
      get => m_PTAG;
      set => m_PTAG = value;
    }

    public string WCYID
    {
      get => m_WCYID;
      set => m_WCYID = value;
    }

    public int? CLIDHP
    {
      get => m_CLIDHP;
      set => m_CLIDHP = value;
    }

    public int? CLIDDS
    {
      get => m_CLIDDS;
      set => m_CLIDDS = value;
    }

    /// <summary>
    /// Default reads and writes m_IS_DEFAULT_PARTNER; the property and field names differ, so trace
    /// by field.
    /// </summary>
    public bool? Default
    {
      get => m_IS_DEFAULT_PARTNER;
      set => m_IS_DEFAULT_PARTNER = value;
    }
  }
}
