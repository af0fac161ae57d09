/*
 * Generic repository contract: a List property, Get from a T, Add returning a long, and Update and
 * Delete returning bool.
 */
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    public interface IBaseRepository<T>
    {
        List<T> List { get; }
        bool Update(T param);
        T Get(T param);
        long Add(T param);
        bool Delete(T param); 
    }
}
