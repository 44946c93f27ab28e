#!/usr/bin/python3
"""Stand-in for the device: the Modbus base module and its extension modules.

A Modbus slave (Debian's python3-pymodbus) holding input and holding registers loaded from a
register map file. It answers reads (function codes 3, 4) from that store and stores writes
(function code 6), so a read after a write returns what was written.

Map file lines: `IR3 = 2`, `HR230 = 5` (the program's config file form: the value is the text
between the first two '='); other lines are ignored.

  device.py MAP (--tcp ADDR:PORT | --rtu DEVICE [--baud N]) [--slave ID] [--multi]

--multi: extension n's registers n*100..n*100+99 of the map are served as registers 0..99 of
slave ID+n; the base module's own registers 0..99 at ID.

While it runs, a register whose value changes in the map file takes the new value: input
registers cannot be written over Modbus, so this is how they change on the device.
"""
import argparse
import logging
import os
import re
import threading
import time

from pymodbus.datastore import ModbusSequentialDataBlock, ModbusServerContext, ModbusSlaveContext
from pymodbus.framer.rtu_framer import ModbusRtuFramer
from pymodbus.server import StartSerialServer, StartTcpServer

MODULES = 16
LINE = re.compile(r"^\s*(IR|HR)(\d+)\s*=([^=]*)")


def load_map(path):
    regs = {"IR": {}, "HR": {}}
    with open(path, encoding="utf-8") as f:
        for line in f:
            m = LINE.match(line)
            if m:
                try:
                    regs[m.group(1)][int(m.group(2))] = int(m.group(3).strip(), 0) & 0xFFFF
                except ValueError:
                    pass
    return regs


def block(values, start, count):
    return ModbusSequentialDataBlock(0, [values.get(start + r, 0) for r in range(count)])


def slave(regs, start, count):
    return ModbusSlaveContext(ir=block(regs["IR"], start, count), hr=block(regs["HR"], start, count),
                              zero_mode=True)


def watch(path, slaves, base, multi):
    last, old = os.stat(path).st_mtime, load_map(path)
    while True:
        time.sleep(0.2)
        mtime = os.stat(path).st_mtime
        if mtime == last:
            continue
        last, new = mtime, load_map(path)
        for kind, fx in (("IR", 4), ("HR", 3)):
            for reg, val in new[kind].items():
                if old[kind].get(reg) != val:
                    if multi:
                        slaves[base + reg // 100].setValues(fx, reg % 100, [val])
                    else:
                        slaves[base].setValues(fx, reg, [val])
        old = new


def main():
    p = argparse.ArgumentParser()
    p.add_argument("map")
    p.add_argument("--tcp")
    p.add_argument("--rtu")
    p.add_argument("--baud", type=int, default=38400)
    p.add_argument("--slave", type=int, default=1)
    p.add_argument("--multi", action="store_true")
    a = p.parse_args()
    logging.basicConfig(level=logging.WARNING)

    regs = load_map(a.map)
    if a.multi:
        slaves = {a.slave + n: slave(regs, n * 100, 100) for n in range(MODULES)}
    else:
        slaves = {a.slave: slave(regs, 0, MODULES * 100)}
    context = ModbusServerContext(slaves=slaves, single=False)
    threading.Thread(target=watch, args=(a.map, slaves, a.slave, a.multi), daemon=True).start()

    if a.tcp:
        host, port = a.tcp.rsplit(":", 1)
        StartTcpServer(context=context, address=(host, int(port)))
    else:
        StartSerialServer(context=context, framer=ModbusRtuFramer, port=a.rtu, baudrate=a.baud,
                          ignore_missing_slaves=True)


if __name__ == "__main__":
    main()
