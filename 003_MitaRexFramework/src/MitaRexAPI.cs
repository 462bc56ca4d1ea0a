using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;

namespace MitaRex.Framework
{
    public class MitaRexAPI
    {
        private MitaRexServer server;

        /// <summary>
        /// An empty url is passed on, so the service address then depends on MitaRexServer's
        /// handling of empty input.
        /// </summary>
        public MitaRexAPI(string apiKey)
            : this(string.Empty, null, apiKey)
        {
        }

        /// <summary>
        /// This overload passes an empty API key, for calls that need none.
        /// </summary>
        public MitaRexAPI(string url, IWebProxy proxy)
            : this(url, proxy, string.Empty)
        { }


        public MitaRexAPI(string url, IWebProxy proxy, string apiKey)
        {
            server = new MitaRexServer(url, proxy, apiKey);
        }



        /// <summary>
        /// Check if the customer subscription is active for the specified license. Call customer.IsSubscriptionActive
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string IsSubscriptionActive(string serialNumber)
        {
            string response = server.IsSubscriptionActive(serialNumber);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Revokes the license and sets it to be completely free again. Call license.Revoke
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseRevoke(string serialNumber)
        {
            string response = server.LicenseRevoke(serialNumber);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Verifies if a license is valid. Call license.IsGenuine
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="hardwareId"></param>
        /// <returns></returns>
        public string IsGenuine(string serialNumber, string hardwareId)
        {
            string response = server.IsGenuine(serialNumber, hardwareId);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Deactivates a license from a computer Call license.Deactivate
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="hardwareId"></param>
        /// <returns></returns>
        public string Deactivate(string serialNumber, string hardwareId)
        {
            string response = server.Deactivate(serialNumber, hardwareId);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Activates a license on a computer Call license.Activate
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="hardwareId"></param>
        /// <returns></returns>
        public string Activate(string serialNumber, string hardwareId)
        {
            string response = server.Activate(serialNumber, hardwareId);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Adds a new license for a customer based on a license template. Call licenseTemplate.AddLicense customer.addLicense
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="licenseTemplateId"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public string LicenseAdd(string customerId, string licenseTemplateId, Dictionary<string, string> properties)
        {
            return LicenseAdd(customerId, licenseTemplateId, properties, null);
        }


        /// <summary>
        /// Adds a new license for a customer based on a license template. Call licenseTemplate.AddLicense customer.addLicense
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="licenseTemplateId"></param>
        /// <param name="properties"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseAdd(string customerId, string licenseTemplateId, Dictionary<string, string> properties, string serialNumber)
        {
            string response = server.LicenseAdd(customerId, licenseTemplateId, properties, serialNumber);

            return HandleApiResponse(response);
        }



        /// <summary>
        /// Returns information about licenses that have the specified property Call license.getByProperty
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public string LicensesGetByProperty(string propertyName, string propertyValue)
        {
            string response = server.LicensesGetByProperty(propertyName, propertyValue);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Cancel subscription for license. Call license.cancelSubscription
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseCancelSubscription(string serialNumber)
        {
            string response = server.LicenseCancelSubscription(serialNumber);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Activate subscription for license. Call license.activateSubscription
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseActivateSubscription(string serialNumber)
        {
            string response = server.LicenseActivateSubscription(serialNumber);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Inactivate subscription for license. Call license.inactivateSubscription
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseActive(string serialNumber)
        {
            string response = server.LicenseActive(serialNumber);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Retrieves information about a customer by creating a customer object using their email address customer.create
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public string CustomerGetByEmail(string email)
        {
            string response = server.CustomerGetByEmail(email);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Retrieves information about a customer and their licenses by creating a customer object using their email address customer.create
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public string CustomerGetLicensesByEmail(string email)
        {
            string response = server.CustomerGetLicensesByEmail(email);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Retrieves information about a customer and their licenses by creating a customer object using their customer id. customer.get
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public string CustomerGetLicensesByCustomerId(Guid customerId)
        {
            string response = server.CustomerGetLicensesByCustomerId(customerId);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Retrieves information about all customers customer.getAll
        /// </summary>
        /// <returns></returns>
        public string CustomerGetAll()
        {
            string response = server.CustomerGetAll();

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Returns information about all license templates licenseTemplate.getAll
        /// </summary>
        /// <returns></returns>
        public string LicenseTemplateGetAll()
        {
            string response = server.LicenseTemplateGetAll();

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Returns information about a customer by creating a customer object using their id customer.get
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public string CustomerGetById(Guid customerId)
        {
            string response = server.CustomerGetById(customerId);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Returns information about a license template by creating an object for the license template using it’s ID.
        /// </summary>
        /// <param name="licenseTemplateId"></param>
        /// <returns></returns>
        public string LicenseTemplateGetById(Guid licenseTemplateId)
        {
            string response = server.LicenseTemplateGetById(licenseTemplateId);

            return HandleApiResponse(response);
        }


        /// <summary>
        /// Returns information about a license by creating an object using a serial number. license.create
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseGet(string serialNumber)
        {
            string response = server.LicenseGet(serialNumber);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Returns the list of activations for a license:  license.getActivations
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string LicenseGetActivations(string serialNumber)
        {
            string response = server.LicenseGetActivations(serialNumber);

            return HandleApiResponse(response);
        }


        /// <summary>
        /// Checksout a license for a specific hardware ID so it can be used offline without validation issues. Call license.CheckOut
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="hardwareId"></param>
        /// <param name="checkoutDate"></param>
        /// <param name="allowSameMachine"></param>
        /// <returns></returns>
        public string LicenseCheckOut(string serialNumber, string hardwareId, DateTime checkoutDate, bool allowSameMachine)
        {
            string response = server.CheckOut(serialNumber, hardwareId, checkoutDate, allowSameMachine);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Returns the xml string of the license object calls license.ToXmlString
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="hardwareId"></param>
        /// <returns></returns>
        public string LicenseGetContent(string serialNumber, string hardwareId)
        {
            string response = server.LicenseGetContent(serialNumber, hardwareId);

            return HandleApiResponse(response);
        }


        /// <summary>
        /// Assigns a property to license. Call license.SetProperty
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="name"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public string LicenseSetProperty(string serialNumber, string name, string val)
        {
            string response = server.LicenseSetProperty(serialNumber, name, val);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Sets how many times the license can be activated. Call license.SetMaxActivations
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="maxActivations"></param>
        /// <returns></returns>
        public string LicenseSetMaxActivations(string serialNumber, int maxActivations)
        {
            string response = server.LicenseSetMaxActivations(serialNumber, maxActivations);

            return HandleApiResponse(response);
        }


        /// <summary>
        /// Returns the secure storage for that license. Call license.getSecureStorage
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="hardwareId"></param>
        /// <returns></returns>
        public string LicenseGetSecureStorage(string serialNumber, string hardwareId)
        {
            string response = server.LicenseGetSecureStorage(serialNumber, hardwareId);

            return HandleApiResponse(response);
        }


        /// <summary>
        /// Set the secure storage for that license. Call license.setSecureStorage
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="connectionId"></param>
        /// <param name="firstUse"></param>
        /// <param name="isDaylightSavingsTime"></param>
        /// <param name="lastIsGenuine"></param>
        /// <param name="lastValidation"></param>
        /// <param name="uses"></param>
        /// <param name="hardwareId"></param>
        /// <returns></returns>
        public string LicenseSetSecureStorage(string serialNumber, Guid connectionId, DateTime firstUse, bool isDaylightSavingsTime,
            DateTime lastIsGenuine, DateTime lastValidation, int uses, string hardwareId)
        {
            string response = server.LicenseSetSecureStorage(serialNumber, connectionId, firstUse,
                isDaylightSavingsTime, lastIsGenuine, lastValidation, uses, hardwareId);

            return HandleApiResponse(response);
        }


        /// <summary>
        /// Adds a new customer to the MitaRex system. Call customer.create and customer.update
        /// </summary>
        /// <param name="name"></param>
        /// <param name="company"></param>
        /// <param name="phone"></param>
        /// <param name="email"></param>
        /// <param name="street1"></param>
        /// <param name="street2"></param>
        /// <param name="city"></param>
        /// <param name="state"></param>
        /// <param name="country"></param>
        /// <param name="postalCode"></param>
        /// <returns></returns>
        public string CustomerAdd(string name, string company, string phone, string email, string street1, string street2, string city, string state, string country, string postalCode)
        {
            string response = server.CustomerAdd(name, company, phone, email, street1, street2, city, state, country, postalCode);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Updates the information of a customer. customer.create  and customer.update
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="name"></param>
        /// <param name="company"></param>
        /// <param name="phone"></param>
        /// <param name="email"></param>
        /// <param name="street1"></param>
        /// <param name="street2"></param>
        /// <param name="city"></param>
        /// <param name="state"></param>
        /// <param name="country"></param>
        /// <param name="postalCode"></param>
        /// <returns></returns>
        public string CustomerUpdate(Guid customerId, string name, string company, string phone, string email, string street1, string street2, string city, string state, string country, string postalCode)
        {
            string response = server.CustomerUpdate(customerId, name, company, phone, email, street1, street2, city, state, country, postalCode);

            return HandleApiResponse(response);
        }

        /// <summary>
        /// Every public method passes its raw reply through here; it returns the inner XML of the
        /// root on success and throws otherwise.
        /// </summary>
        internal static string HandleApiResponse(string content)
        {
            string xmlContent = string.Empty;
            XmlDocument response = new XmlDocument();

            try
            {
                // Non-XML replies, such as an HTML error page, lose the parser detail and become a
                // generic format exception.
                response.LoadXml(content);
            }
            catch
            {
                throw new ExtendedLicenseException("The license response has an invalid format");
            }

            // A missing "stat" attribute on the root throws NullReferenceException rather than
            // ExtendedLicenseException.
            if (response.DocumentElement.Attributes["stat"].Value == "ok")
            {
                // Only the children of the root are returned, so callers get a fragment that may
                // hold several top-level elements.
                xmlContent = response.DocumentElement.InnerXml;

            }
            else
            {
                // On failure the first child must carry "msg" and "code" attributes; for example
                // <rsp stat="fail"><err code="5" msg="x"/></rsp> throws with message "x" and code
                // "5".
                string message = response.DocumentElement.ChildNodes[0].Attributes["msg"].Value;
                string code = response.DocumentElement.ChildNodes[0].Attributes["code"].Value;
                throw new ExtendedLicenseException(message, code);
            }

            return xmlContent;
        }
    }
}
