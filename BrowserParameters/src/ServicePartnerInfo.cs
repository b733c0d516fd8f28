/*
 * Describes partner values as a Newtonsoft.Json model whose JsonProperty attributes fix each
 * lowercase JSON key, so renaming a C# property leaves the wire format unchanged. Every field
 * starts null, and nullable ints and bool keep null apart from 0 or false.
 */
using Newtonsoft.Json;

namespace BrowserParameters
{
  public class ServicePartnerInfo
  {
    /// <summary>
    /// Fixed target strings to compare with or assign to Target; its setter does not check values
    /// against these.
    /// </summary>
    public static readonly string PartnerTargetPartner = "partner";
    public static readonly string PartnerTargetWebbar = "webbar";
    public static readonly string PartnerTargetBrowser = "browser";

    private string target = null;
    private string ptag = null;
    private string ctid = null;
    private string date = null;
    private string campaign = null;
    private string wcyid = null;
    private int? clidhp = null;
    private int? clidds = null;
    private bool? is_default_partner = null;

    [JsonProperty("target")]
    public string Target
    {
      get => target;
      set => target = value;
    }

    [JsonProperty("ptag")]
    public string Ptag
    {
      get => ptag;
      set => ptag = value;
    }

    [JsonProperty("ctid")]
    public string Ctid
    {
      get => ctid;
      set => ctid = value;
    }

    /// <summary>
    /// Date is held as a string, and nothing here checks or parses its format.
    /// </summary>
    [JsonProperty("date")]
    public string Date
    {
      get => date;
      set => date = value;
    }

    [JsonProperty("campaign")]
    public string Campaign
    {
      get => campaign;
      set => campaign = value;
    }

    [JsonProperty("wcyid")]
    public string Wcyid
    {
      get => wcyid;
      set => wcyid = value;
    }

    [JsonProperty("clidhp")]
    public int? Clidhp
    {
      get => clidhp;
      set => clidhp = value;
    }

    [JsonProperty("clidds")]
    public int? Clidds
    {
      get => clidds;
      set => clidds = value;
    }

    /// <summary>
    /// The JSON key "default" maps to is_default_partner; when "default" is absent, the field stays
    /// null.
    /// </summary>
    [JsonProperty("default")]
    public bool? Default
    {
      get => is_default_partner;
      set => is_default_partner = value;
    }
  }
}
