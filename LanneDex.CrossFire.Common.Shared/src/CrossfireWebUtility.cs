using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Web.Helpers;



namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Provides shared Web Utility functions for the CoreServer WCF web service
    /// </summary>
    [LanneDex.CrossFire.Common.Core.ServiceRequestEnabled(AuthorizedCallers = LanneDex.CrossFire.Common.Core.CallerTypes.WCFWeb)]
    public partial class CrossfireWebUtility : ICrossfireWebUtility 
    {

        private string ContainerKey = "*container"; //this is how the webservice needs to handle the MCC props
        private string StateKey = "*state";
        private string AppServerKey = "*appServer";

        //These are what the actual MCC objects use, so we have to convert.
        private string EnhancedContainerKey = "__container"; 
        private string EnhancedStateKey = "__state";
        private string EnhancedAppServerKey = "__appServer";

        private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("CrossFireWebUtilities", "CrossFire Web Utilities Trace switch");

        /// <summary>
        /// Provide a single entry point to execute a web service.
        /// </summary>
        /// <param name="serviceName">The service name</param>
        /// <param name="serviceMethod">Service method to call</param>
        /// <param name="argValuesObject">Serialized object of method argument values to be passed to method.</param>
        /// <param name="culture">The client language code (e.g. en-GB)</param>
        /// <returns></returns>
        public ServerResult ExecuteWebServiceRequest(string serviceName, string serviceMethod, CoreDSO argValuesObject, string culture)
        {
            Object[] argValuesArray = null;
            Dictionary<string, object> jsonDictionary;
            ServerResult serviceResult;

            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);

                // Assemble Arguments
                if (argValuesObject != null)
                {
                    Object argValuesJson;
                    if (argValuesObject.TryGetValue("ArgumentValuesString", out argValuesJson))
                    {
                        Object argValuesDecodedJson;
                        argValuesJson = FixAsterisksInJson(argValuesJson);
                        argValuesDecodedJson = System.Web.Helpers.Json.Decode(argValuesJson as string);
                        if (argValuesDecodedJson != null)
                        {
                            if (argValuesDecodedJson.GetType() == typeof(DynamicJsonObject))
                            {
                                argValuesArray = FindMethodArgsFromJsonObject(serviceName, serviceMethod, argValuesDecodedJson);
                            }
                            else if (argValuesDecodedJson.GetType() == typeof(DynamicJsonArray))
                            {
                                argValuesArray = FindMethodArgsFromArray(serviceName, serviceMethod, argValuesDecodedJson as DynamicJsonArray);
                            }
                        }
                    }
                }

                // Execute the request
                serviceResult = ClientServerConnection.Instance.ServiceRequest(serviceName, serviceMethod, argValuesArray);

                // Marshall result as serialize-able dictionary
                jsonDictionary = new Dictionary<string, object>();
                if (serviceResult != null && serviceResult.Fault != null)
                {
                    jsonDictionary.Add("Message", serviceResult.Fault.Message);
                    if (serviceResult.Exception != null)
                    {
                        jsonDictionary.Add("ExceptionMessage", serviceResult.Exception.ToString());
                    }
                    // Cast as EnhancedServiceFault object if 'as' will pass muster
                    EnhancedServiceFault enhancedFault = serviceResult.Fault as EnhancedServiceFault;
                    if (enhancedFault != null)
                    {
                        // if fault faultCode is equal to a defined HTTP Status Code
                        if (Enum.IsDefined(typeof(System.Net.HttpStatusCode), serviceResult.Fault.FaultCode))
                        {
                            // set Enhanced Client code to number faultcode
                            jsonDictionary.Add("HttpStatusCode", serviceResult.Fault.FaultCode);
                        }

                        // copy over any relatedInfo
                        if (enhancedFault.RelatedInfo != null)
                        {
                            jsonDictionary.Add("RelatedInfo", enhancedFault.RelatedInfo);
                        }
                    }

                    // if no http code is set, consider filling on the basis of the resource type
                    if (!jsonDictionary.ContainsKey("HttpStatusCode"))
                    {
                        // if resource type is set
                        if (!string.IsNullOrEmpty(serviceResult.Fault.ResourceTypeFullName))
                        {
                            // carry some sort of resource failure
                            jsonDictionary.Add("HttpStatusCode", System.Net.HttpStatusCode.Conflict);
                        }
                        else
                        {
                            jsonDictionary.Add("HttpStatusCode", System.Net.HttpStatusCode.InternalServerError);
                        }
                    }

                    if (_trace.TraceWarning || (_trace.TraceError && System.Net.HttpStatusCode.InternalServerError.Equals(jsonDictionary["HttpStatusCode"])))
                    {
                        string stackTrace = "";
                        if(serviceResult.Exception != null && !string.IsNullOrWhiteSpace(serviceResult.Exception.StackTrace))
                        {
                            stackTrace = Environment.NewLine + "Stack Trace from caller: " + Environment.NewLine + serviceResult.Exception.StackTrace;
                        }
                        string exceptionString = "";
                        if (serviceResult.Exception != null)
                        {
                            exceptionString = Environment.NewLine + "Exception: " + serviceResult.Exception.ToString();
                        }
                        System.Diagnostics.Trace.WriteLine("ExecuteWebServiceRequest returned error code: " + jsonDictionary["HttpStatusCode"] + "; Error:" + jsonDictionary["Message"] + exceptionString + stackTrace);
                    }
                }
                else if (serviceResult != null && serviceResult.Fault == null)
                {
                    jsonDictionary.Add("OperationResult", serviceResult.OperationResult);
                    jsonDictionary.Add("HttpStatusCode", System.Net.HttpStatusCode.OK);
                }
                return new ServerResult(jsonDictionary);
            }
            catch (System.Exception e)
            {
                // Return a fault
                string errorString = e.Message;
                if (e is ICrossFireException)
                {
                    errorString = (e as ICrossFireException).Fault.Message;
                }
                System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, "ExecuteWebServiceRequest failed before calling method:  " + serviceName + "." + serviceMethod + " Details: " + e.ToString());
                return new ServerResult(new CrossFireServiceFault(GetType(), "ExecuteWebServiceRequest failed before call for method: " + serviceName + "." + serviceMethod + " Details: " + errorString));
            }
        }

        /// <summary>
        /// This method fixes the asterisk problem with MCC Client.
        /// </summary>
        /// <param name="testArgString">JSON string</param>
        /// <returns></returns>
        private object FixAsterisksInJson(object testArgString)
        {
            string updatedString = testArgString as string;
            updatedString = updatedString.Replace(StateKey, EnhancedStateKey);
            updatedString = updatedString.Replace(ContainerKey, EnhancedContainerKey);
            updatedString = updatedString.Replace(AppServerKey, EnhancedAppServerKey);
            return updatedString;
        }

        /// <summary>
        /// This method will accept the argValuesDecodedJson object that the .net web serializer created and extract the method parameter values.
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="serviceMethod"></param>
        /// <param name="argValuesDecodedJson"></param>
        /// <returns></returns>
        private object[] FindMethodArgsFromJsonObject(string serviceName, string serviceMethod, dynamic argValuesDecodedJson)
        {
            System.Collections.Generic.Dictionary<string, object>.KeyCollection argKeyNames = argValuesDecodedJson.GetDynamicMemberNames(); ;
            System.Type targetType = TypeManager.Instance[serviceName];
            if (targetType == null)
            {
                throw new DataServiceException("TypeNotFound: " + serviceName + ". Check the name of the service.");
            }
            System.Reflection.MethodInfo[] methodInfoArray = targetType.GetMethods();
            System.Reflection.ParameterInfo[] methodArgs = null;
            bool foundMatch = false;
            System.Array args = System.Array.CreateInstance(typeof(object), argKeyNames.Count);
            foreach (System.Reflection.MethodInfo info in methodInfoArray)
            {
                if (foundMatch == true)
                {
                    break; //A winner was found, break out of this loop
                }
                methodArgs = info.GetParameters();
                if (foundMatch == false && info.Name.Equals(serviceMethod) && methodArgs.Length == argKeyNames.Count)
                {
                    //found a match on method name and count of arguments...
                    foundMatch = true;
                    for (int i = 0; i < methodArgs.Length; i++)
                    {
                        if (argKeyNames.Contains(methodArgs[i].Name))
                        {
                            args.SetValue(argValuesDecodedJson[methodArgs[i].Name], methodArgs[i].Position);
                        }
                        else
                        {
                            foundMatch = false; //Specific arg values did not match, may still find an overloaded version of the method so break out of method loop..
                        }
                    }
                }
            }
            if (foundMatch == false)
            {
                throw new DataServiceException("MethodNotFound: " + serviceName + "." + serviceMethod + ". Check name and parameters.");
            }
            return ConvertArgumentTypes(args as object[], methodArgs);
        }


        /// <summary>
        /// This method will accept the argValuesDecodedJson object that the .net web serializer created and extract the method parameter values
        /// based on the .net method signature that we currently support. 
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="serviceMethod"></param>
        /// <param name="argValuesArray"></param>
        /// <returns></returns>
        private object[] FindMethodArgsFromArray(string serviceName, string serviceMethod, object[] argValuesArray)
        {
            if (argValuesArray == null)
            {
                return null; // No arguments to set
            }
            System.Array args = System.Array.CreateInstance(typeof(object), argValuesArray.Length);
            System.Type targetType = TypeManager.Instance[serviceName];
            System.Reflection.MethodInfo[] methodInfoArray = targetType.GetMethods();
            System.Reflection.ParameterInfo[] methodArgs = null;
            bool foundMatch = false;
            foreach (System.Reflection.MethodInfo info in methodInfoArray)
            {
                if (foundMatch == true)
                {
                    break; //A winner was found, break out of the loop
                }
                methodArgs = info.GetParameters();
                if (foundMatch == false && info.Name.Equals(serviceMethod) && methodArgs.Length == argValuesArray.Length)
                {
                    //Got a match on method name and count of arguments...
                    try
                    {
                        foundMatch = true;
                        args = ConvertArgumentTypes(argValuesArray, methodArgs);
                    }
                    catch (Exception)
                    {
                        foundMatch = false;
                    }
                }
            }
            if (foundMatch == false)
            {
                throw new DataServiceException("MethodNotFound: " + serviceName + "." + serviceMethod + ". Check name and parameters.");
            }
            return args as object[];
        }


        /// <summary>
        /// This method will cycle through the array of arguments and convert the values from dynamic json object
        /// or dynamic json array types to the native CLR types.
        /// </summary>
        /// <param name="argValuesArray"></param>
        /// <param name="parameterInfo"></param>
        /// <returns></returns>
        private object[] ConvertArgumentTypes(object[] argValuesArray, System.Reflection.ParameterInfo[] parameterInfo)
        {
            System.Array args = System.Array.CreateInstance(typeof(System.Object), argValuesArray.Length);
            for (int i = 0; i < argValuesArray.Length; i++)
            {
                if (argValuesArray[i] == null)
                {
                    args.SetValue(null, i);
                }
                else if (argValuesArray[i].GetType() == typeof(DynamicJsonObject))
                {
                    args.SetValue(DeserializeJsonObject(argValuesArray[i]), i);
                }
                else if (argValuesArray[i].GetType() == typeof(DynamicJsonArray) && parameterInfo[i].ParameterType.IsArray)
                {
                    args.SetValue(MakeArrayFromJsonArray(argValuesArray[i], parameterInfo[i].ParameterType.GetElementType()), i);
                }
                else
                {
                    // a bit of special casing for Guids since serialisation into base 64 string should have been respected...
                    if (argValuesArray[i].GetType() == parameterInfo[i].ParameterType)
                    {
                        args.SetValue(argValuesArray[i], i);
                    }
                    else if(parameterInfo[i].ParameterType == typeof(Guid) && argValuesArray[i] is string)
                    { 
                        args.SetValue(System.Guid.Parse(argValuesArray[i] as string), i);
                    }
                    else
                    {
                    System.Type conversionType = Nullable.GetUnderlyingType(parameterInfo[i].ParameterType) ?? parameterInfo[i].ParameterType;
                    if (conversionType.IsEnum)
                    {
                        args.SetValue(Enum.ToObject(conversionType, Convert.ChangeType(argValuesArray[i], Enum.GetUnderlyingType(conversionType))), i);
                    }
                    else
                    {
                    args.SetValue(Convert.ChangeType(argValuesArray[i], conversionType), i);
                    }
                }
            }
            }
            return args as object[];
        }

        /// <summary>
        /// This method accepts a dynamic json array object and return the proper serializable type equivalent.
        /// </summary>
        /// <param name="jsonArray"></param>
        /// <param name="targetType"></param>
        /// <returns></returns>
        private object MakeArrayFromJsonArray(dynamic jsonArray, System.Type targetType)
        {
            if (jsonArray == null || jsonArray.Length == 0)
            {
                return System.Array.CreateInstance(targetType, 0);
            }
            System.Array methodArray;
            if (targetType.GetInterface(typeof(ICoreObject).Name) != null)
            {
                methodArray = System.Array.CreateInstance(targetType, jsonArray.Length);
                for (int i = 0; i < jsonArray.Length; i++)
                {
                    methodArray.SetValue(DeserializeJsonObject(jsonArray[i]), i);
                }
                return methodArray;
            }
            methodArray = System.Array.CreateInstance(targetType, jsonArray.Length);
            System.Array.Copy(jsonArray, methodArray, jsonArray.Length);
            return methodArray;
        }

        private LanneDex.CrossFire.Common.Core.ObjectIdentifier MakeObjectIdentifier(dynamic jsonObject)
        {
            if (jsonObject.TypeFullName == null || jsonObject.ClassType == null || jsonObject.Values == null)
            {
                throw new LanneDex.CrossFire.Common.Core.CrossFireException("Bad ObjectIdentifier, type is missing...");
            }
            return new LanneDex.CrossFire.Common.Core.ObjectIdentifier(jsonObject.ClassType, jsonObject.Values);
        }

        /// <summary>
        /// This method accepts a dynamic json object which is an object that was serialized into json by the Web Serializer.
        /// We can then extract the properties and values from this special dynamic type into a serializable object that can
        /// be passed to the service call.
        /// </summary>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        private object DeserializeJsonObject(dynamic jsonObject)
        {
            LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO returnDSO = null;
            if (null == jsonObject.TypeFullName)
            {
                returnDSO = new CoreDSO();
            }
            else if ((jsonObject.TypeFullName as string).Equals(typeof(ObjectIdentifier).FullName))
            {
                return MakeObjectIdentifier(jsonObject);
            }
            else
            {
                returnDSO = new LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO(jsonObject.TypeFullName); // create.
            }
            FillCoreDSO(returnDSO, jsonObject); // And fill.
            return returnDSO;
        }


        /// <summary>
        /// This method will accept a CoreDSO object and a dynamic jsonObject and extract the
        /// values and object names and Fill the CoreDSO object with those values.
        /// </summary>
        /// <param name="returnDSO"></param>
        /// <param name="jsonObject"></param>
        private void FillCoreDSO(LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO returnDSO, dynamic jsonObject)
        {
            System.Collections.Generic.Dictionary<string, object>.KeyCollection keyNames = jsonObject.GetDynamicMemberNames();
            foreach (string keyName in keyNames)
            {
                if (keyName.Equals(EnhancedContainerKey))
                {
                    LoadDSOContainer(returnDSO, jsonObject[keyName]);
                }
                else
                {
                    returnDSO[keyName] = jsonObject[keyName];
                }
            }
        }

        /// <summary>
        /// This method will take the JSON container contents and loads them into a real CoreDSO
        /// </summary>
        /// <param name="returnDSO"></param>
        /// <param name="containerContents"></param>
        private void LoadDSOContainer(LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO returnDSO, dynamic containerContents)
        {
            if(containerContents.GetType() != typeof(DynamicJsonArray)) //Container must be a JSON array
            {
                throw new CrossFireException("Bad parameter passed in Container member, *container.");
            }
            if(containerContents.Length > 0 && containerContents[0].GetType() != typeof(DynamicJsonObject)) //Container should always have a collection of DSO Objects.
            {
                throw new CrossFireException("*container must contain CoreDSO objects.");
            }
            foreach (LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO dso in MakeArrayFromJsonArray(containerContents, typeof(LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO)))
            {
                returnDSO.Container.Add(dso);
            }
        }
    }
}
