/// <summary>
/// Matches the Win32 TOKEN_TYPE values for primary and impersonation access tokens.
/// </summary>
internal enum TOKEN_TYPE
{
    TokenPrimary = 1,
    TokenImpersonation = 2
}
