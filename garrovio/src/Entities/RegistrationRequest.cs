/*
 * Account details sent as the JSON body of the registration request, which RegistrationCommand
 * posts.
 */
using System;

namespace garrovio.Entities
{
    public class RegistrationRequest
    {
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String Email { get; set; }
        public String CompanyName { get; set; }
        public string Password { get; set; }
    }
}
