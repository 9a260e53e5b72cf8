/*
 * Shapes a login response in which a token may appear at the top level or nested inside Data.
 */
namespace IxteTro.DGII
{
    public class LoginResponseContent
    {
        /// <summary>
        /// May be null when the response carries no nested data object.
        /// </summary>
        public LoginDataDto Data { get; set; }  
        public string Token { get; set; } 
    }
    public class LoginDataDto
    {
        public string AccessToken { get; set; }
        public string Token { get; set; }
    }


}
