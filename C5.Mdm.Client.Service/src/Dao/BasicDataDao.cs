/*
 * Stores a freshly pulled batch of basic data in the local database and then records the highest
 * version number in the batch for the current station. StoreBasicData builds a version record for
 * the station and the WarehouseSorting module. It writes the customers and their recipient,
 * contact and address rows through separate DAOs, and finally hands the record to
 * VersionDao.SaveMaxVersion. Only the Customer type has a case; any other type stores nothing.
 */
using System;
using System.Collections.Generic;
using C5.Mdm.Service.Contract;
using NORRAREL.SecurityCenter.Core;
using System.Linq;

namespace C5.Mdm.Client.Service.Dao
{
    class BasicDataDao
    {
		/// <summary>
		/// Created once in the constructor and reused for every version save made by
		/// StoreBasicData.
		/// </summary>
		private VersionDao versionDao;

        public BasicDataDao()
        {
			versionDao=new VersionDao();
        }

		#region public void StoreBasicData<T>(BasicDataType type, List<T> list)

		/// <summary>
		/// 集中处理基础数据拉取完毕后的数据存储逻辑.
		/// 采用传递进来的基础数据类型(供存储方法判断)、将数据库服务器最新版本号更新到本地数据库(本地都是以stationId+模块+maxBizVer形式存储)。
		/// </summary>
		/// <param name="type">基础数据类型</param>
		/// <param name="list"></param>
		/// <returns></returns>
		public void StoreBasicData<T>(BasicDataType type, List<T> list)
		{
			#region var versionInfo 存储本地MAX VERSION用的对象

			var versionInfo = new MdmVersionInfo()
			{
				BasicDataType = type.ToString(),
				BelongModule = "WarehouseSorting",
				StationCode = AuthManager.AuthUserInfo.StationId
			}; 

			#endregion

			switch (type)
			{
				case BasicDataType.Customer://客户资料
					if (list == null) return;
					// If T is not CustomerInfo the cast gives null and the block is skipped, so a
					// mismatched list stores no data and saves no version.
					var customerList = list as List<CustomerInfo>;
					if (customerList != null && customerList.Count > 0)
					{
                        CustomerDao customerDao =new CustomerDao();

                        customerDao.Store(customerList);

						// Only customers with at least one recipient are passed on; contacts and
						// addresses below are filtered the same way, so no child DAO is called
						// with an empty list.
						var recipientList = customerList.Where(l => l.RecipientInfos != null && l.RecipientInfos.Count > 0).ToList();
						if (recipientList.Count > 0)
						{
						    RecipientDao recipientDao = new RecipientDao();
                            recipientDao.Store(recipientList);
						} 

						var telList = customerList.Where(l => l.CustomerContacts != null && l.CustomerContacts.Count > 0).ToList();
						if (telList.Count > 0)
						{
                            CusTelDao telephoneDao = new CusTelDao();
                            telephoneDao.Store(telList);
						}

						var addressList = customerList.Where(l => l.CustomerAddresses != null && l.CustomerAddresses.Count > 0).ToList();
						if (addressList.Count > 0)
						{
						    CusAddressDao addressDao = new CusAddressDao();
                            addressDao.Store(addressList);
						}
                         if (customerList.Count != 0)
                         {
                             // The saved version is the largest VersionNo in the batch, e.g. 5, 12
                             // and 9 give 12. It is written after all the data, so if any Store
                             // call throws, the stored version is not advanced.
                             versionInfo.Version =long.Parse(customerList.Select(m => m.VersionNo).Max().ToString());
                             versionDao.SaveMaxVersion(BasicDataType.Customer, versionInfo);
                         }
					}
					break;
			}
		}  

		#endregion
    }
}
