using MedicalInsurance.Common;
using MedicalInsurance.DAL;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;

namespace MedicalInsurance.Business
{
    /// <summary>
    /// 数据导入
    /// </summary>
    partial class DataImoport
    {
    }
}
