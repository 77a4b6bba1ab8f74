/*
 * Sends JSON requests to outside endpoints and hands replies back as JObjects, turning most
 * failures into error objects instead of throwing. Three near-identical methods POST to configured
 * service URLs that differ only in base address, path and Authorization header. Two more call a
 * method named InsuBusiness in a managed DLL through DllInvoke.ManagedInvoke. The center methods
 * POST to GlobalVariables.centerURL, either streaming the body into a file or parsing it as JSON.
 * The public invokeCenterService wraps its input, calls the private overload, and for listed
 * function numbers decrypts the output field in place. Each center call is also forwarded through
 * saveCenterTradeLogToDB to invokeIrisService, so it writes several local log entries.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MedicalInsurance.Common;
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
namespace MedicalInsurance.Helper
{
    class InvokeHelper
    {
        /// <summary>
        /// 业务处理调用C++Dll
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int businessDLLInvoke(string methodName, string inParam,ref  string outParam,ref string ErrorMessage)
        {
            return 0;
        }

        /// <summary>
        /// 业务处理调用C#Dll
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="inParam"></param>
        /// <returns></returns>
        public JObject InvokeBusinessDLL(string methodName, string inParam)
        {
            // Declared outside the try so catch and finally can use it; if the invoke itself
            // throws, it stays empty and the error text is just the prefix plus the exception
            // message.
            string outParam = string.Empty;
            try
            {
                // The path joins the directory and file name with a backslash, e.g. "C:\App" and
                // "Biz.dll" give "C:\App\Biz.dll".
                string dllName = GlobalVariables.currentDirectory + "\\" + GlobalVariables.businessDllName;
                string[] services = { inParam };
                // Calls methodName on the InsuBusiness type in the configured namespace, with
                // inParam as the only argument; the result must be a JSON object, or JObject.Parse
                // throws and the catch runs.
                outParam = DllInvoke.ManagedInvoke(dllName, GlobalVariables.businessDllNameSpace, "InsuBusiness", methodName, services).ToString();
                JObject value = JObject.Parse(outParam);
                return value;
            }
            catch (Exception ex)
            {
                // On a parse failure the raw DLL output is kept in the message, followed by the
                // exception message and, when present, the inner exception message appended
                // without a separator.
                outParam = "InvokeBusinessDLL:" + outParam + "\r\n" + ex.Message;

                if (ex.InnerException != null)
                    outParam += ex.InnerException.Message;
                // Returns an error object with code -1 rather than rethrowing, so the caller gets
                // a JObject on either path.
                return JsonHelper.getIrisExceptionJson(-1, "businessDLLInvoke:", outParam);
            }
            finally
            {
                // Runs on both paths, so the log holds either the raw DLL output or the composed
                // error text.
                GlobalVariables.writeLog("InvokeBusinessDLL." + methodName, inParam, outParam);
            }
        }
        /// <summary>
        /// 调用His服务
        /// </summary>
        /// <param name="data"></param>
        /// <param name="serviceDesc"></param>
        /// <returns></returns>
        public JObject invokeIrisService(string data, string serviceDesc)
        {
            // Both start empty so the finally log still works when the failure comes before they
            // are set.
            string response = "";
            string url = "";

            JObject resultJson = new JObject();
            HttpWebRequest request;
            try
            {
                url = string.Format("{0}/{1}", GlobalVariables.irisServiceIP, GlobalVariables.irisServiceURL);
                // ServicePointManager.SecurityProtocol is process-wide, so this setting applies to
                // every later HttpWebRequest in the process, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                request = (HttpWebRequest)WebRequest.Create(url);
                // ContentLength must be the byte count after UTF-8 encoding, not the character
                // count; two Chinese characters become six bytes.
                byte[] reqData = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(data);
                request.Method = "POST";
                request.ContentLength = reqData.Length;
                request.ContentType = "application/json";
                request.Headers.Add("Authorization", GlobalVariables.irisServiceAuthorization);
                // One automatic redirect is followed; a second one makes GetResponse throw a
                // WebException, which the catch turns into an error object.
                request.MaximumAutomaticRedirections = 1;
                request.AllowAutoRedirect = true;
                // The body must be fully written and the stream closed before GetResponse, because
                // ContentLength was fixed above.
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(reqData, 0, reqData.Length);
                reqStream.Close();

                // A non-success HTTP status throws a WebException here, so the caller sees only
                // ex.Message and none of the response body.
                HttpWebResponse rsp = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(rsp.GetResponseStream(), System.Text.Encoding.UTF8);
                response = sr.ReadToEnd();
                sr.Close();
                rsp.Close();

                // The reply must be a JSON object; an array or plain text throws here and is
                // reported as an error object.
                resultJson = JObject.Parse(response);
                return resultJson;

            }
            catch (Exception ex)
            {
                resultJson = JsonHelper.getIrisExceptionJson(-1, serviceDesc, ex.Message);
                // Replaces the raw text with the serialized error so the finally log records
                // exactly what the caller received.
                response = JsonConvert.SerializeObject(resultJson);
                return resultJson;
            }
            finally
            {

                GlobalVariables.writeLog(serviceDesc + "(" + url + ")", data, response);
            }
        }

        public JObject invokeHISService(string data, string serviceDesc)
        {
            string response = "";
            string url = "";

            JObject resultJson = new JObject();
            HttpWebRequest request;
            try
            {
                // Same request flow as invokeIrisService, differing only in the hisIris base
                // address and path and the hisAuthorization header.
                url = string.Format("{0}/{1}", GlobalVariables.hisIrisServiceIP, GlobalVariables.hisIrisServiceURL);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                request = (HttpWebRequest)WebRequest.Create(url);
                byte[] reqData = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(data);
                request.Method = "POST";
                request.ContentLength = reqData.Length;
                request.ContentType = "application/json";
                request.Headers.Add("Authorization", GlobalVariables.hisAuthorization);
                request.MaximumAutomaticRedirections = 1;
                request.AllowAutoRedirect = true;
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(reqData, 0, reqData.Length);
                reqStream.Close();

                HttpWebResponse rsp = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(rsp.GetResponseStream(), System.Text.Encoding.UTF8);
                response = sr.ReadToEnd();
                sr.Close();
                rsp.Close();

                resultJson = JObject.Parse(response);
                return resultJson;

            }
            catch (Exception ex)
            {
                resultJson = JsonHelper.getIrisExceptionJson(-1, serviceDesc, ex.Message);
                response = JsonConvert.SerializeObject(resultJson);
                return resultJson;
            }
            finally
            {
                GlobalVariables.writeLog(serviceDesc + "(" + url + ")", data, response);
            }
        }
        /// <summary>
        /// 调用保险平台
        /// </summary>
        /// <param name="data"></param>
        /// <param name="serviceDesc"></param>
        /// <returns></returns>
        public JObject invokeInsuService(string data, string serviceDesc)
        {
            string response = "";
            string url = "";

            JObject resultJson = new JObject();
            HttpWebRequest request;
            try
            {
                // Same request flow as invokeIrisService, using the insuIris base address, path
                // and Authorization value.
                url = string.Format("{0}/{1}", GlobalVariables.insuIrisServiceIP, GlobalVariables.insuIrisServiceURL);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                request = (HttpWebRequest)WebRequest.Create(url);
                byte[] reqData = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(data);
                request.Method = "POST";
                request.ContentLength = reqData.Length;
                request.ContentType = "application/json";
                request.Headers.Add("Authorization", GlobalVariables.insuIrisServiceAuthorization);
                request.MaximumAutomaticRedirections = 1;
                request.AllowAutoRedirect = true;
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(reqData, 0, reqData.Length);
                reqStream.Close();

                HttpWebResponse rsp = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(rsp.GetResponseStream(), System.Text.Encoding.UTF8);
                response = sr.ReadToEnd();
                sr.Close();
                rsp.Close();

                resultJson = JObject.Parse(response);
                return resultJson;

            }
            catch (Exception ex)
            {
                resultJson = JsonHelper.getIrisExceptionJson(-1, serviceDesc, ex.Message);
                response = JsonConvert.SerializeObject(resultJson);
                return resultJson;
            }
            finally
            {

                GlobalVariables.writeLog(serviceDesc + "(" + url + ")", data, response);
            }
        }

        public JObject centerServiceDownload(string fileName, string data)
        {
            // Posts data to centerURL and writes the raw response body to Download\fileName,
            // returning errorCode, error and, on success only, filePath.
            string errMsg = string.Empty;
            int errCode = 0;
            string res = "";
            FileStream fs = null;
            try
            {
                // Parsing first makes malformed data fail in the outer catch before any file is
                // created or deleted.
                JObject inparamObj = JObject.Parse(data);
                // Built from Environment.CurrentDirectory, not GlobalVariables.currentDirectory as
                // the DLL calls use; fileName "a.txt" gives "<current dir>\Download\a.txt".
                string dir = Environment.CurrentDirectory + @"\Download\" + fileName;

                if (!Directory.Exists(Environment.CurrentDirectory + @"\Download"))
                {
                    Directory.CreateDirectory(Environment.CurrentDirectory + @"\Download");
                }
                // Without this delete, FileMode.Append would add the new download after the old
                // file contents.
                if (File.Exists(dir))
                {
                    File.Delete(dir);
                }
                // FileShare.ReadWrite lets other processes open the file while the download is
                // still being written.
                fs = new FileStream(dir, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GlobalVariables.centerURL);
                request.Method = "POST";
                request.ContentType = "application/json";
                byte[] postData = Encoding.UTF8.GetBytes(data);
                request.ContentLength = postData.Length;

                // A connection failure is caught separately so it returns errorCode -100 with a
                // fixed message; the empty file created above stays on disk.
                Stream requestStream = null;
                try
                {
                    requestStream = request.GetRequestStream();
                }
                catch (Exception)
                {
                    requestStream = null;
                    errCode = -100;
                    errMsg = "连接服务器失败!";
                }
                if (requestStream == null)
                {
                    fs.Close();
                    dynamic joErr = new JObject();
                    joErr.errorCode = errCode;
                    joErr.error = errMsg;
                    res = joErr.ToString();
                    return joErr;
                }
                requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();

                // A non-success status throws here and ends in the outer catch with errorCode -100
                // and the exception message.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream responseStream = response.GetResponseStream();

                // Copies in 1024-byte chunks until Read returns 0; a 2500-byte body is read as
                // 1024, 1024 and 452 bytes, leaving readLen at 2500.
                byte[] buffer = new byte[1024];
                long readLen = 0;
                int num = responseStream.Read(buffer, 0, buffer.Length);
                while (num > 0)
                {
                    readLen += num;
                    fs.Write(buffer, 0, num);
                    num = responseStream.Read(buffer, 0, buffer.Length);
                }
                // The file is closed before returning so the caller can open filePath; on success
                // errorCode stays 0 and error stays empty.
                fs.Close();
                responseStream.Close();
                dynamic joRtn = new JObject();
                joRtn.errorCode = errCode;
                joRtn.error = errMsg;
                joRtn.filePath = dir;
                res = joRtn.ToString();
                return joRtn;
            }
            catch (Exception ex)
            {
                // fs is still null when the failure came before the FileStream was opened, such as
                // invalid JSON in data.
                if (fs != null)
                    fs.Close();
                errCode = -100;
                errMsg = ex.Message;
                dynamic joRtn = new JObject();
                joRtn.errorCode = errCode;
                joRtn.error = errMsg;
                res = joRtn.ToString();
                return joRtn;
            }
            finally
            {
                // Logs the request and the returned JSON text, not the downloaded file contents.
                GlobalVariables.writeLog("centerServiceDownload", data, res);

            }
        }

        private JObject invokeCenterService(string data)
        {
            // Posts an already wrapped request to centerURL and parses the reply as a JSON object;
            // every outcome, failures included, is logged and saved in the finally block.
            string response = "";
            JObject resultJson = new JObject();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GlobalVariables.centerURL);

                request.Method = "POST";
                request.ContentType = "application/json";

                byte[] postData = Encoding.UTF8.GetBytes(data);

                request.ContentLength = postData.Length;

                Stream requestStream = request.GetRequestStream();

                requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();

                // A failure in GetResponse gets its own catch: any error response carried by the
                // WebException is closed to release the connection, and code -99 is returned.
                HttpWebResponse resp;
                try
                {
                    resp = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException w)
                {
                    resp = w.Response as HttpWebResponse;
                    if (resp != null)
                        resp.Close();
                    resultJson = JsonHelper.getIrisExceptionJson(-99, "centerServeiceInvok中获得响应流异常", w.Message);
                    return resultJson;
                }

                Stream stream = resp.GetResponseStream();
                // Without an explicit encoding, StreamReader detects a byte order mark and
                // otherwise reads UTF-8.
                StreamReader streamReader = new StreamReader(stream);
                response = streamReader.ReadToEnd();
                streamReader.Close();

                resultJson = JObject.Parse(response);


                return resultJson;

            }
            catch (Exception ex)
            {
                response = "调用中心服务异常" + ex.Message;
                // resultJson is still the empty object here, so this yields
                // {"infcode":-1,"err_msg":...}.
                resultJson.Add("infcode", -1);
                resultJson.Add("err_msg", ex.Message);
                return resultJson;

            }
            finally
            {
                GlobalVariables.writeLog("centerServeiceInvok(" + GlobalVariables.centerURL + ")", data, resultJson.ToString());
                // Runs even after an early return; the save needs both texts to parse as JSON
                // objects and makes a further HTTP call for every center call.
                saveCenterTradeLogToDB(data, resultJson.ToString());
            }
        }

        public JObject invokeCenterService(string funNO, string data)
        {
            // SetJsonParam builds the full request body from the function number and the business
            // data.
            string inParam = GlobalVariables.SetJsonParam(funNO, data);
            string outParam = "";
            // Function numbers whose output field arrives encrypted; Contains matches the whole
            // string exactly.
            List<string> cryptList = new List<string>()
            {
                "1101","2102","2102","2201","2207","2207A","2401","2601","3201","3202","3203","S2101","2304","S3501","S3203"
            };
            JObject outObj = new JObject();
            try
            {
                outObj = invokeCenterService(inParam);
                // Every other function number gets the reply unchanged, including error objects
                // from the private overload.
                if (!cryptList.Contains(funNO))
                    return outObj;

                YinHaiEncrypt yinHaiEncrypt = new YinHaiEncrypt();
                // Decryption runs only when parseCenterReturnJson returns 0; any other result
                // returns the reply with output left encrypted.
                if (JsonHelper.parseCenterReturnJson(outObj, out outParam) != 0)
                    return outObj;
                // output is read as a string, decrypted, parsed and stored back in place, so the
                // caller gets output as a nested object instead of text.
                string HexArray = JsonHelper.getJsonValue(outObj, "output");
                HexArray = yinHaiEncrypt.Decrypt(HexArray);
                GlobalVariables.writeLog("output明文：" + HexArray);
                outObj["output"] = JObject.Parse(HexArray);
                GlobalVariables.writeLog("解析后返参" + outObj.ToString());
                return outObj;
            }
            catch (Exception ex)
            {
                // Overwrites the error fields on the same object, so a decrypt or parse failure
                // returns the reply with output as received plus infcode -1 and err_msg.
                outObj["infcode"] = -1;
                outObj["err_msg"] = ex.Message;
                return outObj;
            }

        }

        public JObject invokeShellDLL(string methodName, string inParam)
        {
            // Same flow as InvokeBusinessDLL but with a fixed DLL file name and namespace; it logs
            // under the same "InvokeBusinessDLL." key and error prefix, so entries from both look
            // alike.
            string outParam = string.Empty;
            try
            {
                string dllName = GlobalVariables.currentDirectory + "\\PTMedInsuInterface.dll";
                string[] services = { inParam };
                outParam = DllInvoke.ManagedInvoke(dllName, "PTMedInsuInterface", "InsuBusiness", methodName, services).ToString();
                JObject value = JObject.Parse(outParam);
                return value;
            }
            catch (Exception ex)
            {
                outParam = "InvokeBusinessDLL:" + outParam + "\r\n" + ex.Message;

                if (ex.InnerException != null)
                    outParam += ex.InnerException.Message;
                return JsonHelper.getIrisExceptionJson(-1, "businessDLLInvoke:", outParam);
            }
            finally
            {
                GlobalVariables.writeLog("InvokeBusinessDLL." + methodName, inParam, outParam);
            }
        }
        /// <summary>
        /// 保存中心交互日志至中心数据库
        /// </summary>
        private void saveCenterTradeLogToDB(string inParam, string outParam)
        {
            // Wraps the center request and reply with a fixed code, the hospital and interface
            // IDs, and posts them through invokeIrisService.
            dynamic insertDB = new JObject();
            string respStr = "";
            try
            {
                // If either text is not a JSON object, Parse throws, nothing is sent and the -100
                // error is logged; network failures instead come back as an error object from
                // invokeIrisService.
                insertDB.Add("inParam", JObject.Parse(inParam));
                insertDB.Add("outParam", JObject.Parse(outParam));
                insertDB.code = "09010021";
                insertDB.HospitalID = GlobalVariables.hospitalID;
                insertDB.InterfaceID = GlobalVariables.InterfaceID;
                respStr = invokeIrisService(((JObject)insertDB).ToString(), "saveCenterTradeLogToDB").ToString();
            }
            catch (Exception ex)
            {
                respStr = JsonHelper.getIrisExceptionJson(-100, "保存日志异常", ex.Message).ToString();
            }
            finally
            {
                // If parsing failed, this logs the partly built object.
                GlobalVariables.writeLog("saveCenterTradeLogToDB", insertDB.ToString(), respStr);

            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="input"></param>
        public void printYHCom(string input, out string output)
        {
            // Creates a new YinHaiCom on every call and runs Init before Print; on an exception,
            // output holds the exception message instead of print output.
            output = "";
            try
            {
                YinHaiCom yhCom = new YinHaiCom();
                yhCom.Init();
                yhCom.Print(input, out output);
            }
            catch (Exception ex)
            {
                output = ex.Message;
            }
            finally
            {
                GlobalVariables.writeLog("银海打印控件", input, output);
            }
        }

    }
}
