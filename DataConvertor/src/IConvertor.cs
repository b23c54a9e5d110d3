/*
 * Contract that each converter meets so ConvertorManager can register and call it.
 */
using System;

namespace DataConvertor {
    public interface IConvertor {
        string GetName();

        string GetTitle();

        double Convert(double source, bool direction);
    }
}
