/*
 * Loads runtime settings into AppConstVars and removes old print-task rows. GetSysPara reads the
 * first system setup record, checks that its store exists, picks that store's most recently
 * logged-in user and copies store fields onto it. It then reads the update address and name from
 * the INI file and runs GetClearData. It returns false at the first missing record and keeps
 * whatever was already assigned. WriteTxtLog writes a string to a timestamped file under Log.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace YunPosExchange
{
    class SysClass
    {

        /// <summary>
        ///  获取系统设置、门店及最近登录的用户信息
        /// </summary>
        public static bool GetSysPara()
        {
            weldetosystemsetupService setupdal = new weldetosystemsetupService();
            weldetosystemsetup _setup = setupdal.SelectDataFirst();
            if (_setup == null) return false;
            AppConstVars.systemsetup = _setup;

            //获取门店号
            weldetostoreServices _storedal = new weldetostoreServices();
            weldetostore _store = _storedal.GetById(_setup.storeId);
            if (_store == null) return false;

            //获取用户信息
            AppConstVars.sysUser = null;
            sysuserServices _userdal = new sysuserServices();
            // Users are ordered by loginTime descending, so FirstOrDefault below takes the latest
            // login.
            List<sysuser> _user = _userdal.AsQueryable().Where(p => p.storeId == _setup.storeId).OrderBy(p => p.loginTime, SqlSugar.OrderByType.Desc).ToList();
            // sysUser was cleared above, so after this early return it stays null while
            // systemsetup is already set.
            if (_user == null|| _user.Count == 0) return false;

            AppConstVars.sysUser = _user.FirstOrDefault();
            AppConstVars.sysUser.channel = _store.channel;
            AppConstVars.sysUser.storeName = _store.storeName;
            AppConstVars.sysUser.corpId = _store.corpId;

            AppConstVars.updateUrl = IniFiles.ReadIniData("FilesUpdate", "https").ObjToString();
            AppConstVars.softName = IniFiles.ReadIniData("FilesUpdate", "name").ObjToString();

            GetClearData();
            return true;
        }

        //清理超过设定天数的打印任务数据
        public static bool GetClearData()
        {
            // Deletes print-task detail rows created more than printTaskDays days ago; zero or
            // negative values fall back to one day. Database errors are swallowed and true is
            // still returned; false means only that setup is not loaded.
            try
            {
                if (AppConstVars.systemsetup == null)
                    return false;
                int clearDays = AppConstVars.systemsetup.printTaskDays.ObjToInt();
                if (clearDays <= 0) clearDays = 1;
                DateTime createTime = DateTime.Now.AddDays(-clearDays);

                weldetoprinttaskdetailServices _dal = new weldetoprinttaskdetailServices();
                _dal.Delete(p => p.createTime < createTime);
            }
            catch
            {

            }
            return true;
        }

        /// <summary> 
        /// 写txt日志
        /// </summary>
        /// <param name="input"></param>
        public static void WriteTxtLog(string input)
        {
            try
            {
                //获取路径
                string logFilename;
                string dir = System.IO.Directory.GetCurrentDirectory() + "\\Log";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // The file name uses the current second, so two calls within the same second
                // append to one file. The Log folder sits under the current working directory,
                // which can differ from Application.StartupPath used elsewhere.
                logFilename = dir + "\\" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
                using (StreamWriter sw = File.AppendText(logFilename))
                {
                    sw.Write(input);
                }
            }
            catch (Exception ex)
            {

            }
        }



    }
}
