/*
 * Runs the local base-data setup: CrmSchema.Create, then the organization lookup, then five
 * concentrated-area lookups, each on a new DAO, with start and finish reported through OnMessage.
 * An organization failure is only logged. A failure in any other step skips the steps after it and
 * the completion message, and goes to CommonUI.HandleUIException. InitConcentratAreaTask adds
 * nothing, so it runs the same Do under another type name.
 */
using System;
using C5.Mdm.Client.Service.Dao;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 初始化基础资料任务
    /// </summary>
    public class InitMdmBasicDataTask : InitTaskBase
    {
        /// <summary>
        /// 执行任务
        /// </summary>
        public override void Do()
        {
            this.OnMessage("正在初始化基础资料数据...");
            try
            {
                //本地主数据库的表
                CrmSchema.Create();
                //添加组织机构缓存
                try
                {
                    // This step has its own try, so if it throws, the area lookups below still
                    // run.
                    new OrganizationDao().NewFindOrgNoEncrypt();
                }
                catch (System.Exception ex)
                {
                    Logger.Write("报错！" + ex);
                }
                //添加派件段缓存
                new ConcentratAreaDao().FindConcentratAreaData();
                // There is no per-call try here, so an exception in any one lookup jumps to the
                // outer catch and skips the lookups after it.
                new ConcentratAreaDao().FindConcentratAreaDataIssue();
                new ConcentratAreaDao().FindConcentratAreaDataAo();
                new ConcentratAreaDao().FindConcentratAreaDataOrder();
                new ConcentratAreaDao().FindAllAreaData();
                this.OnMessage("初始化基础资料数据完成...");
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                this.OnMessage("初始化基础资料数据失败...");
            }
        }
    }

    /// <summary>
    /// 初始化集散地任务(切换用户时按此名称加载)：即初始化基础资料任务
    /// </summary>
    public class InitConcentratAreaTask : InitMdmBasicDataTask
    {
    }
}
